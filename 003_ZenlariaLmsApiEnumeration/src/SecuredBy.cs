namespace Zenlaria.Lms.Api.Enumeration;

/// <summary>
/// SecuredBy
/// </summary>
public enum SecuredBy
{
    /// <summary>
    /// None
    /// </summary>
    None = 0,
    /// <summary>
    /// VehicleProperty
    /// </summary>
    VehicleProperty = 1,
    /// <summary>
    /// HeldCheck
    /// </summary>
    HeldCheck = 2,
    /// <summary>
    /// BankAccount
    /// </summary>
    BankAccount = 3,
    /// <summary>
    /// NonDepositCheck
    /// </summary>
    NonDepositCheck = 4
}
