namespace Zenlaria.Shared.Api.Models.Application.V2
{
	/// <summary>
	/// Answer to an application's initial submit; on failure IsError is set and ErrorMessage says why.
	/// </summary>
	public class ApplicationInitialSubmitResponseModel
	{
		public bool IsError { get; set; }

		public string? ErrorMessage { get; set; }
	}
}
