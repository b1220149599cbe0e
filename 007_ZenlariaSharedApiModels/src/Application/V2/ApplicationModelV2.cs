namespace Zenlaria.Shared.Api.Models.Application.V2
{
	/// <summary>
	/// A loan application (version 2 form) as the application API stores it.
	/// </summary>
	public class ApplicationModelV2
	{
	}
}
