namespace Zenlaria.Lms.Api.Enumeration;

/// <summary>
/// The role an additional borrower has on a loan.
/// </summary>
public enum AdditionalBorrowerTypes
{
    CoBorrower = 1,
    CoSigner = 2,
    Endorser = 3,
    Guarantor = 4
}
