/*
 * Describes one loan as a customer-portal card: identifiers, amounts due, eligibility flags,
 * balances, messages and scheduling details, which LoanItem pairs with menu items and a status
 * string. It repeats every property of LoanCardModel by name and type and adds five more after
 * PreventFinalPayment.
 */
using System;
using System.Collections.Generic;
using Zenlaria.Lms.Api.Enumeration;

namespace Zenlaria.Shared.Api.Models.CustomerPortal.Loan;

public class LoanCard
{
    public uint LoanHeaderId { get; set; }
    public string PublicLoanId { get; set; }
    /// <summary>
    /// Non-nullable decimals read 0 when never set, so a zero here does not by itself tell an unset
    /// amount from a real zero.
    /// </summary>
    public decimal AmountDue { get; set; }
    public decimal PayoffAmount { get; set; }
    public string LoanStatus { get; set; }
    /// <summary>
    /// Dates here are plain strings with no format fixed by this type, unlike LoanDate and
    /// NextPaymentScheduleDate, which are typed DateTime? values.
    /// </summary>
    public string NextPaymentDate { get; set; }
    public bool IsEligibleForRefinance { get; set; }
    public bool IsEligibleForEnrollAutopay { get; set; }
    public bool IsEligibleForUnenrollAutopay { get; set; }
    public decimal AvailableCash { get; set; }
    public decimal AvailableCredit { get; set; }
    public LoanClassType LoanClassTypeId { get; set; }
    public string LoanClassTypeAbbrev { get; set; }
    public IList<LoanMessage> LoanMessageList { get; set; }
    public string OriginationDate { get; set; }
    public string CustomRefiMessage { get; set; }
    public bool PreventPayment { get; set; }
    public bool IsACHOrCardPaymentScheduled { get; set; }
    public bool AllowFeesToRollover { get; set; }
    /// <summary>
    /// Fully qualified, so only the Zenlaria.Lms.Api.Enumeration namespace needs a using directive
    /// here.
    /// </summary>
    public Zenlaria.Lms.Api.Enumeration.Loan.PaymentScheduleSourceType PaymentScheduleSource { get; set; }
    public bool IsInRescindPeriod { get; set; }
    public DateTime? LoanDate { get; set; }
    /// <summary>
    /// These nullable figures stay null when no value is supplied, rather than defaulting to 0.
    /// </summary>
    public decimal? OriginalPrincipal { get; set; }
    public decimal? OriginalFees { get; set; }
    public decimal? PrincipalBalance { get; set; }
    public decimal? FeeBalance { get; set; }
    public decimal? OriginalFeeApr { get; set; }
    public DateTime? NextPaymentScheduleDate { get; set; }
    public decimal? NextPaymentScheduleAmount { get; set; }
    public decimal? OriginalBalance { get; set; }
    public decimal? CurrentBalance { get; set; }
    public string? RefiAppId { get; set; }
    public bool PreventFinalPayment { get; set; }
    /// <summary>
    /// From here on the members exist only on LoanCard, not on LoanCardModel.
    /// </summary>
    public bool IsBorrowworksEnabled { get; set; }
    public string? BorrowworksAuthToken { get; set; }
    public string? BorrowworksUrl { get; set; }
    public int PaymentPlanType { get; set; }
    public string AppPublicKey { get; set; }
}
