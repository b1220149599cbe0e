/*
 * Maps the customer_card_token table, which ties a customer's card id and a provider to a token
 * string with creation and deletion audit columns, in the same shape as CustomerBankToken but
 * without a Clone method.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Database.Model
{
    [ExcludeFromCodeCoverage]
    [Table("customer_card_token")]
    public class CustomerCardToken
    {
        [Key]
        [Column("id")]
        public uint Id { get; set; }

        [Column("company_id")]
        public uint CompanyId { get; set; }

        [Column("customer_id")]
        public uint CustomerId { get; set; }

        /// <summary>
        /// This CardId is a uint, while CustomerCard.CardId is a varchar string, so the two
        /// properties do not hold the same type of value.
        /// </summary>
        [Column("card_id")]
        public uint CardId { get; set; }

        [Column("provider_id")]
        public uint ProviderId { get; set; }

        [Column("card_token", TypeName = "varchar(64)")]
        public string CardToken { get; set; }

        [Column("created_utc_dt")]
        public DateTime? CreatedDate { get; set; }

        [Column("created_user_id")]
        public uint CreatedUserId { get; set; }

        [Column("is_deleted")]
        public bool IsDeleted { get; set; }

        [Column("deleted_utc_dt")]
        public DateTime? DeletedDate { get; set; }

        [Column("deleted_user_id")]
        public uint DeletedUserId { get; set; }
    }
}
