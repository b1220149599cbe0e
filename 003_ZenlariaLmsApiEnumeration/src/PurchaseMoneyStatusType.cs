namespace Zenlaria.Lms.Api.Enumeration;

/// <summary>
/// Whether a vehicle or property was bought with the loan's money (CustomerVehicle.PurchaseMoneyId).
/// </summary>
public enum PurchaseMoneyStatusType
{
    NA = 0,
    Yes = 1,
    No = 2
}
