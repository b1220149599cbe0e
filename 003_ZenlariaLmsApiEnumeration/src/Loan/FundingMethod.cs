/*
 * Lists the ways funds can go out, such as cash, check, card, ACH, wire and money order, each with
 * an explicit number and a DescriptionAttribute label. ToString returns the member name, so
 * showing the label needs reflection.
 */
using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration.Loan;
public enum FundingMethod
{
	[Description("None")]
	None = 0,
	[Description("Cash")]
	Cash = 1,
	[Description("Check")]
	Check = 2,
	[Description("Card")]
	Card = 3,
	/// <summary>
	/// The label is "Next Day ACH" though the member is ACH. SameDayACH 13 and DelayedAch 18 are
	/// separate values.
	/// </summary>
	[Description("Next Day ACH")]
	ACH = 4,
	[Description("Card (Manual)")]
	CardManual = 5,
	[Description("Other")]
	Other = 6,
	[Description("Cart")]
	Cart = 7,
	[Description("Global Express MO")]
	GlobalExpressMoneyOrder = 8,
	[Description("Western Union")]
	WesternUnion = 9,
	[Description("Bank Wire")]
	BankWire = 10,
	[Description("ACH (Manual)")]
	AchManual = 11,
	[Description("DDA")]
	DDA = 12,
	[Description("Same Day ACH")]
	SameDayACH = 13,
	[Description("MoneyGram")]
	MoneyGram = 14,
	[Description("Direct Payment to Partner")]
	DirectPaymentToPartner = 15,
	[Description("Push to Card")]
	PushtoCard = 16,
	[Description("FIS Prepaid Card")]
	FisPrepaidCard = 17,
	[Description("Delayed ACH")]
	DelayedAch = 18,
	[Description("Dash Card")]
	DashCard = 19,
}
