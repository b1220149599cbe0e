namespace Zenlaria.Shared.Api.Models.Application
{
	/// <summary>
	/// A loan application as the application API stores it.
	/// </summary>
	public class ApplicationModel
	{
	}
}
