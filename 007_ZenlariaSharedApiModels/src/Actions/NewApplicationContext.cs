/*
 * Holds the inputs for a new application: loan purpose, store loan model infos, notes and amount,
 * each defaulted on construction so none starts null. LoanAmount is kept as text.
 */
using Zenlaria.Shared.Api.Models.Loan;
using Zenlaria.Shared.Api.Models.System;

namespace Zenlaria.Shared.Api.Models.Actions
{
	public class NewApplicationContext
	{
		public OptionItem PurposeOfLoan { get; set; } = new OptionItem { OptionItemId = 0 };
		public IEnumerable<StoreLoanModelInfo> StoreLoanModelInfos { get; set; } = new List<StoreLoanModelInfo>();
		public string Notes { get; set; } = string.Empty;
		public string LoanAmount { get; set; } = string.Empty;
	}
}
