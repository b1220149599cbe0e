/*
 * Disbursement channels; InStore is 0, so it is the default.
 */
namespace Zenlaria.Shared.Api.Models.Application.V2.Enumeration
{
    public enum DisbursementType
    {
        InStore = 0,
        ACH = 1,
        Card = 2,
        DirectPaymentToPartner = 3,
        Cash = 4
    }
}
