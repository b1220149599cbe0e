using System.Collections.Generic;

namespace Zenlaria.Shared.Api.Models.CustomerPortal.Offers;

/// <summary>
/// The available loan amounts for a loan model
/// </summary>
public class LoanAmounts
{
    /// <summary>
    /// Loan Model Id
    /// </summary>
    public uint LoanModelId { get; set; }

    /// <summary>
    /// Available loan amounts
    /// </summary>
    public List<decimal> Amounts { get; set; }

    /// <summary>
    /// Available loan amounts using min and max ranges
    /// </summary>
    public List<MinMaxRange> MinMaxRanges { get; set; }
}
