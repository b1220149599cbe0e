/*
 * One disbursement line: funding method and location, payee, check number, decimal amount, ids and
 * a disburse type held as raw ints, plus an optional error list.
 */
namespace Zenlaria.Shared.Api.Models.Application.V2
{
	public class DisbursementItem
	{
		public int Id { get; set; }

		public int FundingMethod { get; set; }

		public int? FundingLocation { get; set; }

		public string? PayTo { get; set; }

		public string? CheckNum { get; set; }

		public decimal Amount { get; set; }

		public int BankId { get; set; }

		public int DisburseType { get; set; }

		public uint RefinanceId { get; set; }

		public int PrePaidCardId { get; set; }

		public List<string>? Errors { get; set; }

	}
}
