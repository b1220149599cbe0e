namespace Zenlaria.Shared.Api.Models.CustomerPortal.Offers;

/// <summary>
/// Model for available payment methods
/// </summary>
public class AvailablePaymentMethodsResponse
{
    /// <summary>
    /// List of PaymentType available (ACH, Checks, Cards)
    /// </summary>
    public List<PaymentTypeModel> AvailablePaymentMethodList { get; set; }

    /// <summary>
    /// Indicates whether card payment method is supported or not.
    /// </summary>
    public bool IsCardPaymentSupported { get; set; }

}
