/*
 * Bank data provider choice; None is 0 and the default, then Plaid and DecisionLogic.
 */
using System.ComponentModel;


namespace Zenlaria.Shared.Api.Models.Application
{
	public enum IntegratedBankDataProvider
	{
		[Description("None")]
		None,
		[Description("Plaid")]
		Plaid,
		[Description("Decision Logic")]
		DecisionLogic
	}
}
