namespace Zenlaria.Shared.Api.Models.CustomerPortal.Offers;

/// <summary>
/// model for retrieving available payment methods
/// must provide eith ApplicationId or LoanId
/// </summary>
public class AvailablePaymentMethodsRequest
{
    /// <summary>
    /// The existing Application Id tied to this user's account
    /// </summary>
    public Guid? ApplicationId { get; set; }

    /// <summary>
    /// The existing customer loan id tied to this user's account
    /// </summary>
    public uint? LoanId { get; set; }
}
