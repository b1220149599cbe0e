namespace Zenlaria.Shared.Api.Models.CustomerPortal.Loan;

/// <summary>
/// Terms of a proposed refinance plan.
/// </summary>
public class RefinanceEstimate
{
    /// <summary>
    /// The payment amount required to refinance.
    /// </summary>
    public decimal PaymentAmountRequiredToRefinance { get; set; }

    /// <summary>
    /// The number of loan payments.
    /// </summary>
    public int NumberOfPayments { get; set; }

    /// <summary>
    /// Free text; no set of allowed values is enforced here.
    /// </summary>
    public string? PaymentFrequency { get; set; }

    /// <summary>
    /// The date of the first payment in the new plan.
    /// </summary>
    public DateTime FirstPaymentDate { get; set; }

    /// <summary>
    /// The amount of the first payment.
    /// </summary>
    public decimal FirstPaymentAmount { get; set; }

    /// <summary>
    /// The amount of all subsequent payments.
    /// </summary>
    public decimal SubsequentPaymentAmount { get; set; }
}
