/*
 * Maps the application table: one loan application for a company, store and state, with its
 * status, data version, source, intent, JSON data, timestamps and a public key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using Zenlaria.Lms.Api.Enumeration.LoanApplication;

namespace Zenlaria.Database.Model
{
    [ExcludeFromCodeCoverage]
    [Table("application")]
    public class Application
    {
        [Key]
        [Column("id")]
        public uint ApplicationId { get; set; }

        [Column("company_id")]
        public uint CompanyId { get; set; }

        /// <summary>
        /// The loan_application_id column points to a loan application configuration, not to
        /// another application row.
        /// </summary>
        [Column("loan_application_id")]
        public uint LoanApplicationConfigurationId { get; set; }

        [Column("store_id")]
        public uint StoreId { get; set; }

        [Column("state_id")]
        public uint StateId { get; set; }

        [Column("status_id")]
        public ApplicationStatus Status { get; set; }

        [Column("version")]
        public ApplicationDataVersion Version { get; set; }

        /// <summary>
        /// Held as a plain nullable id rather than an enum, so a row may have no source.
        /// </summary>
        [Column("application_source_id")]
        public uint? ApplicationSource { get; set; }

        [Column("application_intent_id")]
        public ApplicationIntent ApplicationIntent { get; set; }

        /// <summary>
        /// The application's data is kept as raw JSON text; this class does no parsing, so its
        /// shape is set by the code that writes it.
        /// </summary>
        [Column("json_data")]
        public string JsonData { get; set; }

        [Column("creation_dt")]
        public DateTime? CreationTime { get; set; }

        [Column("update_dt")]
        public DateTime? UpdateTime { get; set; }

        [Column("status_update_dt")]
        public DateTime? StatusUpdateTime { get; set; }
        /// <summary>
        /// A Guid property defaults to Guid.Empty, so a new Application holds that value until a
        /// key is assigned.
        /// </summary>
        [Column("public_key")]
        public Guid PublicKey { get; set; }
    }
}
