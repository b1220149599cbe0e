namespace Zenlaria.Shared.Api.Models.Application
{
	/// <summary>
	/// Answer to whether an application's applicant already exists as a customer.
	/// </summary>
	public class CustomerExistsResponse
	{
	}
}
