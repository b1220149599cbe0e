/*
 * Maps one row of the setup table to a company's mail server settings, binding each property to
 * its column by attribute.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Database.Model
{
    [ExcludeFromCodeCoverage]
    [Table("setup")]
    public class Setup
    {
        [Column("id")]
        public uint SetupId { get; set; }

        [Column("company_id")]
        public uint CompanyId { get; set; }

        [Column("mail_server")]
        public string MailServer { get; set; }

        [Column("mail_username")]
        public string MailUsername { get; set; }

        [Column("mail_passwd")]
        public string MailPassword { get; set; }

        /// <summary>
        /// Stored in the mail_auth column as a bool, so it has no third unset state.
        /// </summary>
        [Column("mail_auth")]
        public bool IsAuthRequired { get; set; }
    }
}
