/*
 * Arrangement kinds numbered 0 to 5 with display labels; None, at 0, is the default value.
 */
using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration.Loan;
public enum PaymentPlanType
{
	[Description("None")]
	None = 0,
	[Description("Collection Arrangement")]
	CollectionArrangement = 1,
	[Description("EPP/RPP")]
	EPP_RPP = 2,
	[Description("Settlement Arrangement")]
	SettlementArrangement = 3,
	[Description("Bankruptcy Plan")]
	Bankruptcy = 4,
	[Description("Resolve")]
	Resolve = 5,
}
