/*
 * Rent is 0 and Own 1 here, unlike AddressOwnershipType where Own is 1 and Rent 2.
 */
namespace Zenlaria.Lms.Api.Enumeration.DecisionEngine.TrustScience.Request
{
	public enum ResidenceType : int
	{
		Rent = 0,
		Own = 1,
		Family = 2,
		Other = 3
	}
}
