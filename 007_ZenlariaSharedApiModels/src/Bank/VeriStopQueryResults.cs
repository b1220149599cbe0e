namespace Zenlaria.Shared.Api.Models.Bank
{
	/// <summary>
	/// Answer of a VeriStop check of a routing and account number. ResponseCodeMessageToken names
	/// the localized text for ResponseCode.
	/// </summary>
	public class VeriStopQueryResults
	{
		public bool MatchFound { get; set; }

		public string? ResponseCode { get; set; }

		public string? ResponseCodeMessageToken { get; set; }

		public string? ErrorMessage { get; set; }
	}
}
