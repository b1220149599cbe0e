namespace Zenlaria.Shared.Api.Models.Bank
{
	/// <summary>
	/// A bank account tokenized by the payment processor: the vault token stands for the account,
	/// whose number comes back masked. AccountType is e.g. PERSONAL_CHECKING or BUSINESS_SAVINGS.
	/// </summary>
	public class BankTokenResponse
	{
		public string VaultToken { get; set; } = string.Empty;

		public string MaskedAccountNumber { get; set; } = string.Empty;

		public string? RoutingNumber { get; set; }

		public string? AccountType { get; set; }
	}
}
