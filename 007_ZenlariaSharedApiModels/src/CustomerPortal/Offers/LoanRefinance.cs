namespace Zenlaria.Shared.Api.Models.CustomerPortal.Offers;

/// <summary>
/// A selected loan to refi
/// </summary>
public class LoanRefinance
{
    /// <summary>
    /// Loan Header Id
    /// </summary>
    public uint HeaderId { get; set; }

    /// <summary>
    /// Loan Model Id
    /// </summary>
    public uint LoanModelId { get; set; }

    /// <summary>
    /// Store Id of original lending store
    /// </summary>
    public uint StoreId { get; set; }

    /// <summary>
    /// Refinance payment
    /// </summary>
    public LoanRefinancePayment Payment { get; set; }
}
