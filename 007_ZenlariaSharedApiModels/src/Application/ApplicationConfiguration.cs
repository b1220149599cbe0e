namespace Zenlaria.Shared.Api.Models.Application
{
	/// <summary>
	/// Configuration of an application's form (sections and fields) as the application API answers it.
	/// </summary>
	public class ApplicationConfiguration
	{
	}
}
