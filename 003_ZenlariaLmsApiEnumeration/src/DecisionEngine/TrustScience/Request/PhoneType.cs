/*
 * Phone kinds for a scoring request; Home is zero and so the default.
 */
namespace Zenlaria.Lms.Api.Enumeration.DecisionEngine.TrustScience.Request
{
	public enum PhoneType : int
	{
		Home = 0,
		Mobile = 1,
		Work = 2
	}
}
