namespace Zenlaria.Lms.Api.Enumeration;

/// <summary>
/// The recurrence type for the partner payment batch.
/// </summary>
public enum PartnerPaymentRecurrence
{
    /// <summary>
    /// Daily
    /// </summary>
    Daily = 1,

    /// <summary>
    /// Weekly
    /// </summary>
    Weekly,

    /// <summary>
    /// Monthly
    /// </summary>
    Monthly
}
