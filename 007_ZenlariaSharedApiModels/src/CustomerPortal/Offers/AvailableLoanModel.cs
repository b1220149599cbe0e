using Zenlaria.Lms.Api.Enumeration;

namespace Zenlaria.Shared.Api.Models.CustomerPortal.Offers;

/// <summary>
/// An available loan model allows the user to take out a new loan
/// from the portal
/// </summary>
public class AvailableLoanModel
{
    /// <summary>
    /// Model id
    /// </summary>
    public int LoanModelId { get; set; }

    /// <summary>
    /// Loan Class Type
    /// </summary>
    public LoanClassType LoanClassType { get; set; }

    /// <summary>
    /// Loan model human-readable name
    /// </summary>
    public string? LoanModelName { get; set; }

    /// <summary>
    /// Minimum amount of this loan (for min amount display)
    /// </summary>
    public decimal MinAmount { get; set; }

    /// <summary>
    /// Maximum amount of this loan (for max amount display)
    /// </summary>
    public decimal MaxAmount { get; set; }

    /// <summary>
    /// Used to determine if a loan will be bucketed to Offer with Payment.
    /// </summary>
    public bool IsSinglePayment { get; set; }

    /// <summary>
    /// Loan Amount array
    /// </summary>
    public LoanAmounts LoanAmounts { get; set; }

    /// <summary>
    /// Used to determine when a loan will be bucketed to Offers w/o Payment.
    /// </summary>
    public bool IsSingleOffer { get; set; }
}
