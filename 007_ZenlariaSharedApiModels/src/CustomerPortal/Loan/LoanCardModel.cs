/*
 * Holds the per-loan figures, flags and messages that LoanInfoModel lists as cards. Its properties
 * match LoanCard's one for one in name and type, but it stops at PreventFinalPayment, without
 * LoanCard's trailing five members.
 */
using System;
using System.Collections.Generic;
using Zenlaria.Lms.Api.Enumeration;

namespace Zenlaria.Shared.Api.Models.CustomerPortal.Loan;

public class LoanCardModel
{
    public uint LoanHeaderId { get; set; }
    public string PublicLoanId { get; set; }
    public decimal AmountDue { get; set; }
    public decimal PayoffAmount { get; set; }
    public string LoanStatus { get; set; }
    public string NextPaymentDate { get; set; }
    public bool IsEligibleForRefinance { get; set; }
    public bool IsEligibleForEnrollAutopay { get; set; }
    public bool IsEligibleForUnenrollAutopay { get; set; }
    public decimal AvailableCash { get; set; }
    public decimal AvailableCredit { get; set; }
    public LoanClassType LoanClassTypeId { get; set; }
    public string LoanClassTypeAbbrev { get; set; }
    /// <summary>
    /// Null until assigned; each LoanMessage carries its own LoanId next to the text.
    /// </summary>
    public IList<LoanMessage> LoanMessageList { get; set; }
    public string OriginationDate { get; set; }
    public string CustomRefiMessage { get; set; }
    public bool PreventPayment { get; set; }
    public bool IsACHOrCardPaymentScheduled { get; set; }
    public bool AllowFeesToRollover { get; set; }
    public Zenlaria.Lms.Api.Enumeration.Loan.PaymentScheduleSourceType PaymentScheduleSource { get; set; }
    public bool IsInRescindPeriod { get; set; }
    /// <summary>
    /// LoanDate is a nullable DateTime, while OriginationDate above is held as a string.
    /// </summary>
    public DateTime? LoanDate { get; set; }
    public decimal? OriginalPrincipal { get; set; }
    public decimal? OriginalFees { get; set; }
    public decimal? PrincipalBalance { get; set; }
    public decimal? FeeBalance { get; set; }
    public decimal? OriginalFeeApr { get; set; }
    public DateTime? NextPaymentScheduleDate { get; set; }
    public decimal? NextPaymentScheduleAmount { get; set; }
    public decimal? OriginalBalance { get; set; }
    public decimal? CurrentBalance { get; set; }
    /// <summary>
    /// Nullable string, so an absent value is expressed as null rather than as empty text.
    /// </summary>
    public string? RefiAppId { get; set; }
    public bool PreventFinalPayment { get; set; }
}
