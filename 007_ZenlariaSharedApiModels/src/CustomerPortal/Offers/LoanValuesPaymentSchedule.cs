using System;
using System.Collections.Generic;
using System.Linq;

namespace Zenlaria.Shared.Api.Models.CustomerPortal.Offers;

/// <summary>
/// a pmt object.
/// </summary>
public class LoanValuesPaymentSchedule
{
    /// <summary>
    /// the pmt_id of the payment.
    /// </summary>
    public uint PmtId { get; set; }

    /// <summary>
    /// the numeric position of this payment within the payment plan.
    /// </summary>
    public uint PmtNumber { get; set; }

    /// <summary>
    /// the payment start date (the date when the payments period began from)
    /// </summary>
    public DateTime? StartDate { get; set; }

    /// <summary>
    /// the payment due date
    /// </summary>
    public DateTime? DueDate { get; set; }

    /// <summary>
    /// the number of days between start_date and due_date
    /// </summary>
    public uint Days { get; set; }

    /// <summary>
    /// the new loan balance after this payment.
    /// </summary>
    public decimal Balance { get; set; }
        
    /// <summary>
    /// the amount of the payment.
    /// </summary>
    public decimal Payment { get; set; }

    /// <summary>
    /// the amount of this payment that reduced the principal balance.
    /// </summary>
    public decimal Prin { get; set; }

    /// <summary>
    /// the amount of this payment that paid a fee.
    /// </summary>
    public decimal Fee { get; set; }

    /// <summary>
    /// the amount required to pay the loan at the end of this period.
    /// </summary>
    public decimal Payoff { get; set; }
    
    /// <summary>
    /// the date the payment was made, if the payment has been made.
    /// </summary>
    public DateTime? PaidDate { get; set; }

    /// <summary>
    /// Any errors in calculation
    /// </summary>
    public IEnumerable<string> Errors { get; set; }
}
