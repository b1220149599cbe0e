/*
 * Maps one customer bank-account row onto columns through data annotations, together with address
 * and verification columns and a list of custom field values that is not stored in any column. The
 * class has no Table attribute, so the table or view it reads from is set by the context
 * configuration or by naming conventions.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System;
using Zenlaria.Database.Model.CustomFields;
using System.Collections.Generic;

namespace Zenlaria.Database.Model
{
    public class CustomerBankCombinedModel
    {
        /// <summary>
        /// The unsigned key maps to the id column, so it can never be negative.
        /// </summary>
        [Key]
        [Column("id")]
        public uint Id { get; set; }

        [Column("company_id")]
        public uint CompanyId { get; set; }

        [Column("customer_id")]
        public uint CustomerId { get; set; }

        [Column("type_id")]
        public uint TypeId { get; set; }

        /// <summary>
        /// The varchar(128) TypeName only sets the column type used for the schema; the setter does
        /// not shorten longer values.
        /// </summary>
        [Column("name", TypeName = "varchar(128)")]
        public string Name { get; set; }

        [Column("routing_num", TypeName = "varchar(32)")]
        public string RoutingNumber { get; set; }

        /// <summary>
        /// Defaults to an empty string, so a new instance reads as empty rather than null; the
        /// other string properties start as null.
        /// </summary>
        [Column("account_num", TypeName = "varchar(32)")]
        public string AccountNumber { get; set; } = string.Empty;

        [Column("is_directdep")]
        public bool IsDirectDeposit { get; set; }

        /// <summary>
        /// This property has no default here, so a new instance starts at 0, unlike
        /// CustomerBankDetail.CodNum, which starts at 9000.
        /// </summary>
        [Column("cod_chk_num")]
        public ulong CodNum { get; set; }

        [Column("begin_balance_amt")]
        public decimal BeginBalanceAmount { get; set; }

        [Column("end_balance_amt")]
        public decimal EndBalanceAmount { get; set; }

        /// <summary>
        /// Nullable, so a row can hold no value, which stays distinct from false.
        /// </summary>
        [Column("is_primary")]
        public bool? IsPrimary { get; set; }

        [Column("status")]
        public bool Status { get; set; }

        [Column("acc_open_date")]
        public DateTime? AccountOpenDate { get; set; }

        [Column("prev_stmt_date")]
        public DateTime? PrevStatementDate { get; set; }

        [Column("phone")]
        public string Phone { get; set; }

        [Column("credit_amt")]
        public decimal CreditAmount { get; set; }

        [Column("debit_amt")]
        public decimal DebitAmount { get; set; }

        [Column("is_hidden")]
        public bool IsHidden { get; set; }

        [Column("num_nsfs")]
        public int NumNSFs { get; set; }

        [Column("bank_verification_opt")]
        public uint BankVerificationOptionId { get; set; }

        [Column("created_dt")]
        public DateTime? CreatedDateTime { get; set; }

        [Column("country_name")]
        public string Country { get; set; }

        [Column("addr1")]
        public string Address1 { get; set; }

        [Column("addr2")]
        public string Address2 { get; set; }

        [Column("city")]
        public string City { get; set; }

        [Column("state_id")]
        public uint? StateId { get; set; }

        [Column("state")]
        public string State { get; set; }

        [Column("zip")]
        public string Zip { get; set; }

        [Column("bank_verification_item")]
        public string BankVerificationItem { get; set; }

        /// <summary>
        /// NotMapped makes Entity Framework skip this list on reads and writes, so it must be
        /// filled separately; it starts as an empty list so callers can add to it without a null
        /// check.
        /// </summary>
        [NotMapped]
        public List<CustomFieldValue> CustomFields { get; set; } = new List<CustomFieldValue>();

    }
}
