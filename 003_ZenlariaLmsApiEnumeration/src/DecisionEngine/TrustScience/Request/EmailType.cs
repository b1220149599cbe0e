/*
 * Marks a request email as Primary, which is zero and the default, or Other.
 */
namespace Zenlaria.Lms.Api.Enumeration.DecisionEngine.TrustScience.Request
{
	public enum EmailType : int
	{
		Primary = 0,
		Other = 1
	}
}
