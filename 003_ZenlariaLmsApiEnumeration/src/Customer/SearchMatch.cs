/*
 * Customer fields a search can match on; SSN is zero and the default.
 */
namespace Zenlaria.Lms.Api.Enumeration.Customer
{
	public enum SearchMatch : int
	{
        SSN = 0,
        Phone = 1,
        EmailAddress = 2,
        Birthdate = 3
	}
}
