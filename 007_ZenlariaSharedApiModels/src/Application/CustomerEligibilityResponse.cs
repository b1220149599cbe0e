namespace Zenlaria.Shared.Api.Models.Application
{
	/// <summary>
	/// Answer to an application's customer eligibility check.
	/// </summary>
	public class CustomerEligibilityResponse
	{
	}
}
