namespace Zenlaria.Shared.Api.Models.CustomerPortal.Offers;

/// <summary>
/// Min/max range of loan amounts
/// </summary>
public class MinMaxRange
{
    /// <summary>
    /// minimum loan amount for range
    /// </summary>
    public decimal Minimum { get; set; }

    /// <summary>
    /// maximum loan amount for range
    /// </summary>
    public decimal Maximum { get; set; }
}
