namespace Zenlaria.Lms.Api.Enumeration;

/// <summary>
/// The transaction method for the partner payment.
/// </summary>
public enum PartnerPaymentMethod
{
    /// <summary>
    /// Paper check
    /// </summary>
    Check = 1,

    /// <summary>
    /// Automated Clearing House
    /// </summary>
    ACH = 2,

    /// <summary>
    /// Bank Wire Transfer
    /// </summary>
    BankWire = 3
}
