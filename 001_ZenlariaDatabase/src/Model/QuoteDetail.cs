using Zenlaria.Lms.Api.Enumeration;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace Zenlaria.Database.Model
{
    /// <summary>
    /// Represents the detailed information 
    /// of a quote
    /// </summary>
    public class QuoteDetail
    {
        /// <summary>
        /// The quote identifier
        /// </summary>
        [Column("quote_id")]
        [Key]
        public uint QuoteId { get; set; }

        /// <summary>
        /// The company identifier
        /// </summary>
        [Column("company_id")]
        public uint CompanyId { get; set; }

        /// <summary>
        /// The store identifier
        /// </summary>
        [Column("store_id")]
        public uint StoreId { get; set; }

        /// <summary>
        /// The user identifier that created the quote
        /// </summary>
        [Column("user_id")]
        public uint UserId { get; set; }

        /// <summary>
        /// The name of the user that created the quote
        /// </summary>
        [Column("user_name")]
        public string UserName { get; set; }

        /// <summary>
        /// The application that created the quote
        /// </summary>
        [Column("acv_app_id")]
        public uint AcvAppId { get; set; }

        /// <summary>
        /// The customer identifier
        /// </summary>
        [Column("customer_id")]
        public uint CustomerId { get; set; }

        /// <summary>
        /// The cosigner identifier
        /// </summary>
        [Column("cosigner_id")]
        public uint CosignerId { get; set; }

        /// <summary>
        /// The loan model identifier
        /// </summary>
        [Column("loan_model_id")]
        public uint LoanModelId { get; set; }

        /// <summary>
        /// The header identifier - used for tracking 
        /// purposes
        /// </summary>
        [Column("hdr_id")]
        public uint LoanId { get; set; }

        /// <summary>
        /// The public loan identifier - used
        /// for customer facing workflows
        /// </summary>
        [Column("loan_id")]
        public string PublicLoanId { get; set; }

        /// <summary>
        /// This identifer is the same as the application guid on a loan.
        /// </summary>
        [Column("application_guid")]
        public Guid? ApplicationGuid { get; set; }

        #region Workflow - Fields

        /// <summary>
        /// The identifier of the workflow
        /// </summary>
        [Column("workflow_id")]
        public uint? WorkflowId { get; set; }

        /// <summary>
        /// The identifier of the workflow status
        /// </summary>
        [Column("workflow_status")]
        public uint? WorkflowStatus { get; set; }

        #endregion

        #region "Loan Application" Fields

        /// <summary>
        /// The creation date set by the creator
        /// </summary>
        [Column("created_actual_dt")]
        public DateTime CreatedActualDate { get; set; }

        /// <summary>
        /// An unique identifier for the quote
        /// </summary>
        [Column("quote_guid")]
        public Guid Guid { get; set; }

        /// <summary>
        /// A customer facing identifier for the quote
        /// </summary>
        [Column("public_id")]
        public string PublicId { get; set; }

        /// <summary>
        /// The origin date of the quote
        /// </summary>
        [Column("orig_date")]
        public DateTime OriginationDate { get; set; }

        /// <summary>
        /// The loan amount of the quote
        /// </summary>
        [Column("loan_amount")]
        public decimal LoanAmount { get; set; }

        /// <summary>
        /// The line of credit limit
        /// </summary>
        [Column("loc_credit_limit")]
        public decimal LocCreditLimit { get; set; }

        /// <summary>
        /// The cash to customer amount of the quote
        /// </summary>
        [Column("cash_to_customer")]
        public decimal CashToCustomer { get; set; }

        /// <summary>
        /// The due date of the quote
        /// </summary>
        [Column("due_date")]
        public DateTime DueDate { get; set; }

        #endregion

        /// <summary>
        /// The payment schedule
        /// </summary>
        [Column("pmt_schedule")]
        public string PaymentSchedule { get; set; }

        /// <summary>
        /// The fee schedule
        /// </summary>
        [Column("fee_schedule")]
        public string FeeSchedule { get; set; }

        /// <summary>
        /// The disbursements
        /// </summary>
        [Column("disbursements")]
        public string Disbursements { get; set; }

        /// <summary>
        /// The selected property
        /// </summary>
        [Column("selected_property")]
        [StringLength(128)]
        public string SelectedProperty { get; set; }

        /// <summary>
        /// The payment bank identifier
        /// </summary>
        [Column("pmt_bank_id")]
        public uint PaymentBankId { get; set; }

        /// <summary>
        /// The held bank identifier
        /// </summary>
        [Column("held_bank_id")]
        public uint HeldBankId { get; set; }

        /// <summary>
        /// The held check number
        /// </summary>
        [Column("held_check_num")]
        [StringLength(64)]
        public string HeldCheckNum { get; set; }

        /// <summary>
        /// The type of the auto pay
        /// </summary>
        [Column("autopay_type")]
        public string AutopayType { get; set; }

        /// <summary>
        /// The auto pay card identifier
        /// </summary>
        [Column("autopay_card_id")]
        public uint AutopayCardId { get; set; }

        /// <summary>
        /// Determine if the ACH is opted out
        /// </summary>
        [Column("is_ach_optout")]
        public bool IsAchOptOut { get; set; }

        /// <summary>
        /// The coupon identifier
        /// </summary>
        [Column("coupon_id")]
        public uint CouponId { get; set; }

        /// <summary>
        /// The email address of the opt in
        /// </summary>
        [Column("optin_email")]
        [StringLength(128)]
        public string OptinEmail { get; set; }

        /// <summary>
        /// The opt in phone number
        /// </summary>
        [Column("optin_phone")]
        [StringLength(24)]
        public string OptinPhoneNumber { get; set; }

        /// <summary>
        /// The multi statement total interest payment method
        /// </summary>
        [Column("msttl_int_pmt_method")]
        public ushort MsTtlIntPaymentMethod { get; set; }

        /// <summary>
        /// Determine if the multi statement total is an installment
        /// </summary>
        [Column("msttl_is_eq_pmts")]
        public bool MsTtlIsEqPayments { get; set; }

        /// <summary>
        /// Determine if the customer has a partial payment
        /// </summary>
        [Column("is_etl")]
        public bool IsEtl { get; set; }

        /// <summary>
        /// The status of the quote
        /// </summary>
        [Column("quote_status")]
        public QuoteStatus Status { get; set; }

        /// <summary>
        /// The numeric identifier of the store
        /// </summary>
        [Column("store_num")]
        public uint StoreNum { get; set; }

        /// <summary>
        /// The loan class identifier
        /// </summary>
        [Column("loanclass_id")]
        public uint LoanClassId { get; set; }

        /// <summary>
        /// The base product type identifier
        /// </summary>
        [Column("base_loan_type_id")]
        public uint BaseLoanTypeId { get; set; }

        /// <summary>
        /// The name of the product type
        /// </summary>
        [Column("loan_type_name")]
        public string LoanTypeName { get; set; }

        /// <summary>
        /// The contract option identifier
        /// </summary>
        [Column("contract_opt_id")]
        public uint ContractOptId { get; set; }

        /// <summary>
        /// The name of the lender
        /// </summary>
        [Column("lender_name")]
        public string LenderName { get; set; }

        /// <summary>
        /// The identifier of the lender
        /// </summary>
        [Column("lender_id")]
        public uint LenderId { get; set; }

        /// <summary>
        /// The advance transaction header identifier
        /// </summary>
        [Column("adv_trans_id")]
        public uint AdvTransid { get; set; }
    }
}
