/*
 * Maps a customer_status row: an id, a name, and flag columns that are each typed bool? so a NULL
 * in the table stays null instead of becoming false.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Database.Model
{
    [ExcludeFromCodeCoverage]
    [Table("customer_status")]
    public class CustomerStatusModel
    {
        [Key]
        [Column("id")]
        public uint Id { get; set; }

        [Column("name")]
        public string Name { get; set; }

        /// <summary>
        /// Because every flag here is nullable, tests should compare explicitly, for example
        /// ReturnFlag == true, since a null flag is neither true nor false.
        /// </summary>
        [Column("return_flag")]
        public bool? ReturnFlag { get; set; }

        [Column("bankrupt_flag")]
        public bool? BankruptFlag { get; set; }

        [Column("declined_flag")]
        public bool? DeclinedFlag { get; set; }

        [Column("adv_bad_flag")]
        public bool? AdvBadFlag { get; set; }

        [Column("chk_bad_flag")]
        public bool? ChkBadFlag { get; set; }

        [Column("ttl_bad_flag")]
        public bool? TtlBadFlag { get; set; }

        [Column("hidden_flag")]
        public bool? HiddenFlag { get; set; }

        [Column("is_system")]
        public bool? IsSystem { get; set; }

        [Column("status")]
        public bool? Status { get; set; }
    }
}
