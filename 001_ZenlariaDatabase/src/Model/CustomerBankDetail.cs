/*
 * Holds a customer bank-account row with a type name next to the type id, where most flags and
 * amounts are nullable so missing column values stay null instead of becoming false or zero; Clone
 * gives a field-by-field copy.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
namespace Zenlaria.Database.Model
{
    public class CustomerBankDetail
    {
        /// <summary>
        /// There is no Key attribute, so Entity Framework treats this Id property as the key by its
        /// naming convention.
        /// </summary>
        [Column("id")]
        public uint Id { get; set; }

        [Column("company_id")]
        public uint CompanyId { get; set; }

        [Column("customer_id")]
        public uint? CustomerId { get; set; }

        [Column("type_id")]
        public uint? TypeId { get; set; }

        [Column("TypeName")]
        public string TypeName { get; set; }

        [Column("name")]
        public string Name { get; set; }

        [Column("phone")]
        public string Phone { get; set; }

        [Column("routing_num")]
        public string RoutingNumber { get; set; }

        [Column("account_num")]
        public string AccountNumber { get; set; }

        [Column("is_directdep")]
        public bool? IsDirectDeposit { get; set; }

        [Column("prev_stmt_date")]
        public DateTime? PrevStmtDate { get; set; }

        [Column("status")]
        public bool? Status { get; set; }

        [Column("is_primary")]
        public bool? IsPrimary { get; set; }

        [Column("dda_prn")]
        public string DdaPrn { get; set; }

        [Column("is_dda")]
        public bool? IsDda { get; set; }

        [Column("begin_balance_amt")]
        public decimal? BeginBalanceAmt { get; set; }

        [Column("end_balance_amt")]
        public decimal? EndBalanceAmt { get; set; }

        [Column("credit_amt")]
        public decimal? CreditAmt { get; set; }

        [Column("debit_amt")]
        public decimal? DebitAmt { get; set; }

        [Column("is_hidden")]
        public bool? IsHidden { get; set; }

        [Column("acc_open_date")]
        public DateTime? AccountOpenDate { get; set; }

        /// <summary>
        /// A new instance built in code starts at 9000; a value read from the column replaces it.
        /// </summary>
        [Column("cod_chk_num")]
        public ulong CodNum { get; set; } = 9000;

        [Column("num_nsfs")]
        public int NumNSFs { get; set; }

        [Column("bank_verification_opt")]
        public uint BankVerificationOptionId { get; set; }

		/// <summary>
		/// MemberwiseClone copies each field, and every property here is a value type or a string,
		/// so changing a property on the copy leaves the original unchanged.
		/// </summary>
		public CustomerBankDetail Clone()
		{
			return (CustomerBankDetail)this.MemberwiseClone();
		}
	}
}
