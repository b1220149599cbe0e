/*
 * NotSpecified is 0 and so is the default; Own is 1 and Rent is 2.
 */
namespace Zenlaria.Lms.Api.Enumeration.LoanApplication;
public enum OwnershipType {
	NotSpecified = 0,
	Own = 1,
	Rent = 2
}
