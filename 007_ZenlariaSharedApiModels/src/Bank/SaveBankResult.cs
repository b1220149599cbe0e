using Zenlaria.Lms.Api.Enumeration;

namespace Zenlaria.Shared.Api.Models.Bank
{
	/// <summary>
	/// Answer to a bank save. Status Failed means other customers already hold the same account
	/// (listed in MatchingCustomers) and the bank was not saved; saving again with forceSave saves it.
	/// </summary>
	public class SaveBankResult
	{
		public uint? BankId { get; set; }

		public GenericResponseStatus Status { get; set; }

		public List<CustomerInfo> MatchingCustomers { get; set; } = new();

		/// <summary>
		/// A customer holding the same routing and account number.
		/// </summary>
		public class CustomerInfo
		{
			public uint CustomerId { get; set; }

			public string? FirstName { get; set; }

			public string? LastName { get; set; }

			public uint? CustomerStoreId { get; set; }
		}
	}
}
