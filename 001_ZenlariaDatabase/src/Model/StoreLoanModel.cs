using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using Zenlaria.Lms.Api.Enumeration.Loan;

namespace Zenlaria.Database.Model
{
    /// <summary>
    /// Store Loan model
    /// </summary>
    [Table("store_loan")]
    [ExcludeFromCodeCoverage]
    public class StoreLoanModel
    {
        /// <summary>
        /// Store loan identifier
        /// </summary>
        [System.ComponentModel.DataAnnotations.Key]
        [Column("id")]
        public uint StoreLoanModelId { get; set;}

        /// <summary>
        /// Company identifier
        /// </summary>
        [Column("company_id")]
        public uint CompanyId { get; set;}

        /// <summary>
        /// Zone identifier
        /// </summary>
        [Column("zone_id")]
        public uint ZoneId { get; set;}

        /// <summary>
        /// Division identifier
        /// </summary>
        [Column("division_id")]
        public uint DivisionId { get; set;}

        /// <summary>
        /// Store identifier
        /// </summary>
        [Column("store_id")]
        public uint StoreId { get; set;}

        /// <summary>
        /// Loan class identifier
        /// </summary>
        [Column("loanclass_id")]
        public uint LoanClassId { get; set;}

        /// <summary>
        /// Local name.
        /// </summary>
        [Column("local_name")]
        public string LocalName { get; set;}

        /// <summary>
        /// Calculation engine.
        /// </summary>
        [Column("calc_engine")]
        public CalculationEngineType CalcEngine { get; set;}

        /// <summary>
        /// CalcPlus configuration file name.
        /// </summary>
        [Column("cp_cfg_file")]
        public string CalcPlusConfigurationFile { get; set;}

        /// <summary>
        /// CalcPlus interest method identifier
        /// </summary>
        [Column("cp_interest_method")]
        public ushort CalcPlusInterestMethod { get; set;}

        /// <summary>
        /// Leaded identifier
        /// </summary>
        [Column("lender_id")]
        public uint LeaderId { get; set;}

        /// <summary>
        /// Interface identifier
        /// </summary>
        [Column("obs_lender_interface_id")]
        [Obsolete]
        public uint LenderInterfaceId { get; set; }

        /// <summary>
        /// Lender product code.
        /// </summary>
        [Column("lender_prod_code")]
        public string LenderProductCode { get; set;}

        /// <summary>
        /// UCA Due date template identifier.
        /// </summary>
        [Column("duedate_template_id")]
        public uint DueDateTemplateId { get; set;}

        /// <summary>
        /// Initial due date type.
        /// </summary>
        [Column("init_duedate_type")]
        public DueDateType InitialDueDateType { get; set;}

        /// <summary>
        /// Initial Day, Month, or Week of month
        /// </summary>
        [Column("init_due_days")]
        public ushort InitialDueDays { get; set;}

        /// <summary>
        /// Initial maximum Day, Month, or Week of month that the customer can choose
        /// </summary>
        [Column("init_max_due_days")]
        public ushort InitialMaximumDueDays { get; set;}

        /// <summary>
        /// Due date type.
        /// </summary>
        [Column("duedate_type")]
        public DueDateType DueDateType { get; set; }

        /// <summary>
        /// Due Date day, month, or week of the month
        /// </summary>
        [Column("due_days")]
        public ushort DueDays { get;set;}

        /// <summary>
        /// Maximum due date day, month, or week of the month that the customer can choose
        /// </summary>
        [Column("max_due_days")]
        public ushort MaxDueDays { get;set;}

        /// <summary>
        /// For Interest Bearing loans, the number of offset days for odd days that are owed
        /// at the end of the month or if the Due date falls on a holiday or weekend where payments need to be moved ahead
        /// Options are 7, 14 or 21 days.
        /// </summary>
        [Column("due_days_offset")]
        public ushort DueDaysOffset { get; set; }

        /// <summary>
        /// Initial duedate default.
        /// </summary>
        [Column("init_duedate_default")]
        public int InitialDuedateDefault { get;set;}

        /// <summary>
        /// Duedate default
        /// </summary>
        [Column("duedate_default")]
        public int DuedateDefault { get; set; }

        /// <summary>
        /// Minimum amount
        /// </summary>
        [Column("min_amount")]
        public decimal MinimumAmount { get; set;}

        /// <summary>
        /// Maximum amount.
        /// </summary>
        [Column("max_amount")]
        public decimal MaximumAmount { get; set;}

        /// <summary>
        /// Rescission type.
        /// </summary>
        [Column("rescind_type")]
        public ushort RescindType { get; set; }

        /// <summary>
        /// Rescind Value (based on value)
        /// </summary>
        [Column("rescind_value")]
        public ushort RescindValue { get; set;}

        /// <summary>
        /// This is a raw ushort with no enum mapping, unlike PaymentScheduleSource and DueDateType.
        /// Any value the column holds is loaded as is, and nothing here checks its range.
        /// </summary>
        [Column("secured_by")]
        public ushort SecuredBy { get; set;}

        /// <summary>
        /// Payment schedule source.
        /// </summary>
        [Column("pmtsched_src")]
        public PaymentScheduleSourceType PaymentScheduleSource { get; set;}

        /// <summary>
        /// Minimum number of payments
        /// </summary>
        [Column("min_num_pmts")]
        public ushort MinimumNumberOfPayments { get; set; }

        /// <summary>
        /// Maximum number of payment
        /// </summary>
        [Column("max_num_pmts")]
        public ushort MaximumNumberOfPayments { get; set; }

        /// <summary>
        /// Like SecuredBy, this is stored as a plain number with no enum type, so its meaning
        /// depends entirely on the code that reads it.
        /// </summary>
        [Column("max_credit_type")]
        public ushort MaximimCreditType { get; set;}

        /// <summary>
        /// The order in which monies are paid
        /// </summary>
        [Column("payorder")]
        public ushort PaymentOrder { get; set; }

        /// <summary>
        /// The order in which monies are paid when a principal only payment is made
        /// </summary>
        [Column("prin_pay_order")]
        public ushort PrincipalPaymentOrder { get; set; }

        /// <summary>
        /// general ledger output.
        /// </summary>
        [Column("gen_ledger_output")]
        public string GeneralLedgerOutput { get;set;}

        /// <summary>
        /// General ledger manual entity.
        /// </summary>
        [Column("gen_ledger_manual_entity")]
        public string GeneralLedgerManualEntity { get; set;}

        /// <summary>
        /// Maximum number of disbursements.
        /// </summary>
        [Column("max_disbursements")]
        public uint MaximumNumberOfDisbursements { get;set;}

        /// <summary>
        /// Is rapid loan eligible.
        /// </summary>
        [Column("is_rapid_pay")]
        public bool IsRapidPay { get; set; }

        /// <summary>
        /// Is personal loan.
        /// </summary>
        [Column("is_personal_loan")]
        public bool IsPersonalLoan { get; set;}

        /// <summary>
        /// Is reportable
        /// </summary>
        [Column("is_reportable")]
        public bool IsReportable { get; set;}

        /// <summary>
        /// Is online only
        /// </summary>
        [Column("is_online_only")]
        public bool IsOnlineOnly {get;set;}

        /// <summary>
        /// Is autrized appraiser
        /// </summary>
        [Column("is_auth_appraiser")]
        public bool IsAuthorisedAppraiser { get; set;}

        /// <summary>
        /// Enroll in auto payments?
        /// </summary>
        [Column("is_enroll_auto_payments")]
        public bool IsEnrollmentInAutoPaymentsForced { get; set;}

        /// <summary>
        /// Is active.
        /// </summary>
        [Column("is_active")]
        public bool IsActive { get; set; }

        /// <summary>
        /// Display name.
        /// </summary>
        [Column("display_name")]
        public string DisplayName { get; set; }

        /// <summary>
        /// This navigation is keyed by LoanClassId, so LoanClassId must match an existing
        /// sys_loan_class id for it to load. If no row matches, the navigation stays null, even
        /// though the property is not declared nullable in this file, which has no nullable
        /// context.
        /// </summary>
        [ForeignKey(nameof(LoanClassId))]
        public virtual SysLoanClass SysLoanClass { get; set; }
    }
}
