/*
 * Maps one row of trans_ttl, a loan record tied to a transaction header, store, bank and vehicle.
 * Each row holds the loan's schedule, fee and payment settings, its amounts due and unpaid, and
 * its later events: payoff, charge-off, repossession and sale, bankruptcy, deletion and collateral
 * review. Property names often differ from column names, so raw SQL must use the names in the
 * Column attributes. Plain uint ids cannot be null and read 0 when unset, while the nullable dates
 * stay null until their event is written.
 */
using System;
using System.Buffers;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using Zenlaria.Lms.Api.Enumeration.Loan;

namespace Zenlaria.Database.Model
{
    [ExcludeFromCodeCoverage]
    [Table("trans_ttl")]
    public class TransactionTitle
    {
        /// <summary>
        /// This is the row's own key. TransactionHeaderId below is a separate id for the header
        /// this row belongs to.
        /// </summary>
        [Key]
        [Column("id")]
        public uint TransactiontitleId { get; set; }

        /// <summary>
        /// Company Id is sometimes referred to as the Business Unit or Loan Unit
        /// </summary>
        [Column("company_id")]
        public uint CompanyId { get; set; }

        [Column("store_id")]
        public uint StoreId { get; set; }

        [Column("hdr_id")]
        public uint TransactionHeaderId { get; set; }

        [Column("bank_id")]
        public uint BankId { get; set; }

        [Column("store_seq_num")]
        public uint StoreSequenceNumber { get; set; }

        /// <summary>
        /// Unlike FinalPaymentDate, this is not nullable, so every row carries a due date; an unset
        /// value is DateOnly.MinValue.
        /// </summary>
        [Column("due_date")]
        public DateOnly DueDate { get; set; }

        [Column("final_pmt_date")]
        public DateOnly? FinalPaymentDate { get; set; }

        [Column("vehicle_id")]
        public uint VehicleId { get; set; }

        [Column("init_amount")]
        public decimal InitialAmount { get; set; }

        [Column("init_fee")]
        public decimal InitialFeeAmount { get; set; }

        [Column("init_svc_fee")]
        public decimal InitialServiceFeeAmount { get; set; }

        [Column("lien_fee")]
        public decimal LienFeeAmount { get; set; }

        [Column("orig_fee_pct")]
        public decimal OriginationFeePercentage { get; set; }

        [Column("orig_svc_pct")]
        public decimal OriginationServiceFeePercentage { get; set; }

        [Column("is_periodic")]
        public bool IsPeriodic { get; set; }

        [Column("annual_fee")]
        public decimal AnnualFee { get; set; }

        /// <summary>
        /// This field, PrincipalReductionMethod, TermValueType and InterestPaymentMethod are kept
        /// as raw byte codes, and their meanings are not defined here. DueDateType, by contrast, is
        /// typed as an enum.
        /// </summary>
        [Column("reduce_prin_pmt")]
        public byte PrincipalReductionPayment { get; set; }

        [Column("reduce_prin_pct")]
        public decimal PrincipalReductionPercentage { get; set; }

        [Column("reduce_prin_mthd")]
        public byte PrincipalReductionMethod { get; set; }

        /// <summary>
        /// This is a signed int, unlike the unsigned counters around it, so a negative value can be
        /// stored.
        /// </summary>
        [Column("extension_days")]
        public int ExtensionDays { get; set; }

        [Column("term_value_type")]
        public byte TermValueType { get; set; }

        [Column("due_date_type")]
        public DueDateType DueDateType { get; set; }

        [Column("intrst_pmt_mthd")]
        public byte InterestPaymentMethod { get; set; }

        [Column("pay_freq_id")]
        public uint PayFrequencyId { get; set; }

        [Column("extension_num")]
        public byte ExtensionNumber { get; set; }

        [Column("new_due_date")]
        public DateOnly NewDueDate { get; set; }

        [Column("next_renew_date")]
        public DateOnly NextRenewalDate { get; set; }

        [Column("late_date")]
        public DateOnly LateDate { get; set; }

        [Column("pay_in_full")]
        public bool IsPaidInFull { get; set; }

        [Column("has_daily_int")]
        public bool HasDailyInterest { get; set; }

        [Column("equal_pmts")]
        public bool EqualPayments { get; set; }

        /// <summary>
        /// This is a byte, so the count is limited to 0 through 255.
        /// </summary>
        [Column("num_pmts")]
        public byte NumberOfPayments { get; set; }

        [Column("reg_pmt_amt")]
        public decimal RegularPaymentAmount { get; set; }

        /// <summary>
        /// Amounts currently due are split into interest, service fees and principal. The Unpaid
        /// fields below hold unpaid amounts split the same three ways.
        /// </summary>
        [Column("interest_due")]
        public decimal InterestAmountDue { get; set; }

        [Column("service_due")]
        public decimal ServiceFeesAmountDue { get; set; }

        [Column("principal_due")]
        public decimal PrincipalAmountDue { get; set; }

        [Column("up_interest")]
        public decimal UnpaidInterestAmount { get; set; }

        [Column("up_svc_charges")]
        public decimal UnpaidServiceFeeChargesAmount { get; set; }

        [Column("up_principal")]
        public decimal UpaidPrincipalAmount { get; set; }

        [Column("is_first")]
        public bool IsFirst { get; set; }

        [Column("is_renew")]
        public bool IsRenewal { get; set; }

        /// <summary>
        /// Event dates from here down are nullable and stay null until a value is written. The bool
        /// flags beside them default to false.
        /// </summary>
        [Column("po_date")]
        public DateOnly? PaidOffDate { get; set; }

        [Column("co_date")]
        public DateOnly? ChargeOffDate { get; set; }

        /// <summary>
        /// Both link to other transaction headers by id. As plain uint, they hold 0 when unset.
        /// </summary>
        [Column("refinance_id")]
        public uint RefinancedFromTransactionHeaderId { get; set; }

        [Column("roll_to_id")]
        public uint RollTooTransactionHeaderId { get; set; }

        [Column("repo_set_date")]
        public DateOnly? RepossessionSetDate { get; set; }

        [Column("repo_by")]
        public uint RepossessionProviderId { get; set; }

        [Column("repo_pickup_date")]
        public DateOnly? RepossessionPickupDate { get; set; }

        [Column("repo_cancel")]
        public bool IsRepossessionCanceled { get; set; }

        [Column("repo_cancel_date")]
        public DateOnly? RepossessionCancelDate { get; set; }

        [Column("repo_storage")]
        public uint RepossessionStorageId { get; set; }

        [Column("vol_surrender")]
        public bool IsRepossessionVoluntarilySurrendered { get; set; }

        /// <summary>
        /// The sale fields run as a for-sale flag, date and amount, then an auction flag and
        /// location, then a sold flag, date and amount. Dates are nullable, and amounts default to
        /// 0.
        /// </summary>
        [Column("for_sale")]
        public bool IsRepossedPropertyForSale { get; set; }

        [Column("for_sale_date")]
        public DateOnly? RepossedPropertySaleDate { get; set; }

        [Column("for_sale_amt")]
        public decimal RepossessedPropertyForSaleAmount { get; set; }

        [Column("sold_auction")]
        public bool IsRepossedPropertyToBeSoldAtAuction { get; set; }

        [Column("sold_auction_loc")]
        public string? RepossessedPropertyAuctionLocation { get; set; }

        [Column("is_sold")]
        public bool IsRepossessedPropertySold { get; set; }

        [Column("sold_date")]
        public DateOnly? RepossessedPropertySoldDate { get; set; }

        [Column("sold_amount")]
        public decimal RepossedPropertySoldAmount { get; set; }

        [Column("bkr_case_num")]
        public string? BankruptcyCaseNumber { get; set; }

        [Column("bkr_atty_name")]
        public string? BankruptcyAttorneyName { get; set; }

        [Column("bkr_atty_phone")]
        public string? BankruptcyAttorneyPhoneNumber { get; set; }

        /// <summary>
        /// This is the only full date-time among the bankruptcy fields and is named as UTC. The
        /// next reminder is a DateOnly and the reminder interval is a day count.
        /// </summary>
        [Column("bkr_hearing_dt")]
        public DateTime? BankruptcyHearingDateUTC { get; set; }

        [Column("bkr_reminder_days")]
        public uint BankruptcyReminderDays { get; set; }

        [Column("bkr_next_reminder")]
        public DateOnly? BankruptcyNextReminderDate { get; set; }

        [Column("max_ln_amt")]
        public decimal MaximimLoanAmount { get; set; }

        [Column("fee_percent")]
        public decimal FeePercentage { get; set; }

        /// <summary>
        /// Deletion is recorded on the row by this flag, together with a business date, an actual
        /// UTC time and the user id below.
        /// </summary>
        [Column("is_deleted")]
        public bool IsDeleted { get; set; }

        [Column("delete_bus_date")]
        public DateOnly? DeletedOnBusinessDate { get; set; }

        [Column("delete_actual_dt")]
        public DateTime? DeletedOnActualUTC { get; set; }

        [Column("delete_user_id")]
        public uint DeletedByUserId { get; set; }

        [Column("collateral_review_due_date")]
        public DateOnly? CollateralReviewDueDate { get; set; }
    }
}
