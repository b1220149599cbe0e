/*
 * Maps the customer_card table, which holds a customer's card details, provider identifiers and an
 * eligibility flag. ToString prints only Id, CustomerId and LastFourDigits, and Clone returns a
 * field-by-field copy.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Database.Model
{
    [ExcludeFromCodeCoverage]
    [Table("customer_card")]
    public class CustomerCard
    {
        [Key]
        [Column("id")]
        public uint Id { get; set; }

        [Column("company_id")]
        public uint CompanyId { get; set; }

        [Column("customer_id")]
        public uint CustomerId { get; set; }

        [Column("card_type_id")]
        public uint CardTypeId { get; set; }

        /// <summary>
        /// Each TypeName here only sets the column type for the schema; the setters do not check or
        /// cut lengths.
        /// </summary>
        [Column("card_holder", TypeName = "varchar(128)")]
        public string CardHolder { get; set; }

        [Column("card_number", TypeName = "varchar(64)")]
        public string CardNumber { get; set; }

        [Column("card_id", TypeName = "varchar(64)")]
        public string CardId { get; set; }

        [Column("card_ref", TypeName = "varchar(64)")]
        public string CardRef { get; set; }

        /// <summary>
        /// char(32) is a fixed-width column type, so both guid values are expected to fill 32
        /// characters.
        /// </summary>
        [Column("card_account_guid", TypeName = "char(32)")]
        public string CardAccountGuid { get; set; }

        [Column("card_guid", TypeName = "char(32)")]
        public string CardGuid { get; set; }

        /// <summary>
        /// varchar(4) limits the column to four characters, matching the number of digits in the
        /// name.
        /// </summary>
        [Column("last_four_digits", TypeName = "varchar(4)")]
        public string LastFourDigits { get; set; }

        [Column("product_id")]
        public uint ProductId { get; set; }

        /// <summary>
        /// ExpireMonth and ExpireYear are ushort with no range check here, so any value from 0 to
        /// 65535 is accepted by the class.
        /// </summary>
        [Column("expire_month")]
        public ushort ExpireMonth { get; set; }

        [Column("expire_year")]
        public ushort ExpireYear { get; set; }

        [Column("ccv", TypeName = "varchar(4)")]
        public string Ccv { get; set; }

        [Column("security_answer", TypeName = "varchar(128)")]
        public string SecurityAnswer { get; set; }

        [Column("direct_deposit_number", TypeName = "varchar(64)")]
        public string DirectDepositNumber { get; set; }

        [Column("insight_prod_settings", TypeName = "varchar(128)")]
        public string InsightProdSettings { get; set; }

        [Column("status")]
        public bool Status { get; set; }

        [Column("is_eligible_for_disbursement")]
        public bool IsEligibleForDisbursement { get; set; }

        [Column("created_dt")]
        public DateTime? Created { get; set; }

        /// <summary>
        /// The output includes LastFourDigits rather than the full CardNumber field.
        /// </summary>
        public override string ToString()
        {
            // nameof keeps the labels in step with the property names if they are renamed; with Id
            // 5, CustomerId 12 and LastFourDigits "1234", the result is "Id: 5, CustomerId: 12,
            // LastFourDigits: 1234".
            return $"{nameof(Id)}: {Id}, {nameof(CustomerId)}: {CustomerId}, {nameof(LastFourDigits)}: {LastFourDigits}";
        }

        /// <summary>
        /// Every property is a value type or a string, so the copy can be changed without affecting
        /// the original.
        /// </summary>
        public CustomerCard Clone()
        {
            return (CustomerCard)this.MemberwiseClone();
        }
    }
}
