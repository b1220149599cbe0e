/*
 * Loan states from Held and Open through charge-off, repossession, sale and bankruptcy, each
 * numbered explicitly and most given a display label. Int casts go by these numbers. Names shared
 * with TransactionType, such as Default, Rollover and Chargeback, carry other numbers there, so
 * convert between the two by name, not by value.
 */
using System;
using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration.Loan;

[Serializable]
public enum LoanStatus
{
	[Description("None")]
	None = 0,
	[Description("Held")]
	Held = 1,
	[Description("Bought Back")]
	BoughtBack = 2,
	[Description("Paid Off")]
	PaidOff = 3,
	[Description("Returned")]
	Returned = 4,
	[Description("Legal")]
	Legal = 5,
	[Description("Charged Off")]
	ChargedOff = 6,
	[Description("Deposited")]
	Deposited = 7,
	[Description("Closed")]
	Closed = 8,
	[Description("Rollover")]
	Rollover = 9,
	[Description("Deleted")]
	Deleted = 10,
	[Description("Cashed")]
	Cashed = 11,
	[Description("Open")]
	Open = 12,
	[Description("Repossessed")]
	Repossessed = 13,
	[Description("For Sale")]
	ForSale = 14,
	[Description("Out for Repossession")]
	OutForRepo = 15,
	[Description("Sold")]
	Sold = 16,
	[Description("Bankrupt")]
	Bankrupt = 17,
	[Description("Deposit Hold")]
	DepositHold = 18,
	[Description("ACH Deposit Hold")]
	AchDepositHold = 19,
	[Description("Return Deposit Hold")]
	RtnDepositHold = 20,
	[Description("ACH Return Deposit Hold")]
	AchRtnDepositHold = 21,
	[Description("Refinanced")]
	Refinance = 22,
	/// <summary>
	/// The _CO members share base names with earlier states, but the gaps differ: Legal 5 becomes
	/// 26, ForSale 14 becomes 25, Chargeback 33 becomes 34. No arithmetic maps one to the other.
	/// </summary>
	[Description("Out for Repossession (Charge Off)")]
	OutForRepo_CO = 23,
	[Description("Repossed (Charge Off)")]
	Repossessed_CO = 24,
	[Description("For Sale (Charge Off)")]
	ForSale_CO = 25,
	[Description("Legal (Charge Off)")]
	Legal_CO = 26,
	[Description("Default")]
	Default = 27,
	[Description("Rescinded")]
	Rescinded = 28,
	[Description("Settled")]
	Settled = 29,
	[Description("Contract Opt Out")]
	ContractOptOut = 30,
	[Description("Active Default")]
	ActiveDefault = 31,
	[Description("Bankrupt (Charge Off)")]
	Bankrupt_CO = 32,
	[Description("Chargeback")]
	Chargeback = 33,
	[Description("Chargeback (Charge Off)")]
	Chargeback_CO = 34,
	[Description("Pending")]
	Pending = 35,
	[Description("Approved")]
	Approved = 36,
	/// <summary>
	/// Voided, Foreclosure and Mvr have no DescriptionAttribute, so reflection finds no label for
	/// 37 to 39.
	/// </summary>
	Voided = 37,
	Foreclosure = 38,
	Mvr = 39
}
