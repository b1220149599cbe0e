/*
 * Four locations: NotSpecified is 0, then InStore through RetailPortal count 1 to 3.
 */
namespace Zenlaria.Lms.Api.Enumeration.Loan;
public enum FundingMethodLocation {
    NotSpecified = 0,
    InStore,
    CustomerPortal,
    RetailPortal
}
