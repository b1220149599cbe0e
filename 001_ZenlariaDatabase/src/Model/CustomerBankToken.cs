/*
 * Maps the customer_bank_token table, which links a customer's bank record and a provider to a
 * token string with creation and deletion audit columns; Clone returns a field-by-field copy.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Database.Model
{
    [ExcludeFromCodeCoverage]
    [Table("customer_bank_token")]
    public class CustomerBankToken
    {
        [Key]
        [Column("id")]
        public uint Id { get; set; }

        [Column("company_id")]
        public uint CompanyId { get; set; }

        [Column("customer_id")]
        public uint CustomerId { get; set; }

        [Column("bank_id")]
        public uint BankId { get; set; }

        [Column("provider_id")]
        public uint ProviderId { get; set; }

        [Column("bank_token", TypeName = "varchar(64)")]
        public string BankToken { get; set; }

        [Column("created_utc_dt")]
        public DateTime? CreatedUtcDate { get; set; }

        [Column("created_user_id")]
        public uint CreatedUserId { get; set; }

        /// <summary>
        /// The row stays in the table when flagged; DeletedUtcDate and DeletedUserId are separate
        /// columns that are not set by this class when the flag changes.
        /// </summary>
        [Column("is_deleted")]
        public bool IsDeleted { get; set; }

        [Column("deleted_utc_dt")]
        public DateTime? DeletedUtcDate { get; set; }

        [Column("deleted_user_id")]
        public uint DeletedUserId { get; set; }

        /// <summary>
        /// Every property is a value type or a string, so the copy can be changed without affecting
        /// the original.
        /// </summary>
        public CustomerBankToken Clone()
        {
            return (CustomerBankToken)this.MemberwiseClone();
        }
    }
}
