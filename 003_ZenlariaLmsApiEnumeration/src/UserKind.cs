/*
 * User kinds numbered 0 to 3; None is the default zero value.
 */
namespace Zenlaria.Lms.Api.Enumeration;

public enum UserKind
{
    None = 0,
    LoanManagementSystemUser,
    RetailPortalUser,
    CustomerPortalUser
}
