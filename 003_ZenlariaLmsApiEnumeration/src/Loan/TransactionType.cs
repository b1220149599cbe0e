/*
 * Numbers each kind of entry a loan's transaction history can hold: advances, fees, payments and
 * their ACH or check clears and returns, status events such as repossession, bankruptcy and
 * default, autopay enrollment, and cash and vault moves. Every member has an explicit value, so
 * int casts go by these figures, and renumbering a member changes what existing integers mean.
 * ToString returns the member name; the display text is in each DescriptionAttribute and can only
 * be read by reflection.
 */
using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration.Loan;

public enum TransactionType
{
	[Description("None")]
	None = 0,
	[Description("Advance")]
	Advance = 1,
	[Description("Advance Fee")]
	AdvanceFee = 2,
	[Description("BuyBack")]
	Buyback = 3,
	[Description("Charge Off")]
	ChargeOff = 4,
	[Description("Court Fee")]
	CourtFee = 5,
	[Description("Deposit")]
	Deposit = 6,
	[Description("ACH Deposit")]
	AchDeposit = 7,
	[Description("Return Fee")]
	ReturnFee = 8,
	[Description("Return Check")]
	ReturnCheck = 9,
	/// <summary>
	/// Payment, PayOff 11, AchPayment 37, CheckPayment 68, PayOnAccount 74 and SettlementPayment 98
	/// are all distinct values, so a test against one of them matches none of the others.
	/// </summary>
	[Description("Payment")]
	Payment = 10,
	[Description("PayOff")]
	PayOff = 11,
	[Description("Petty Cash")]
	PettyCash = 12,
	/// <summary>
	/// TransferOut is 13 and TransferIn is 22, so this pair is not adjacent.
	/// InterStoreCashTransferOut and In sit at 83 and 84, and CashIn and CashOut reverse the order
	/// at 93 and 94.
	/// </summary>
	[Description("TransferOut")]
	TransferOut = 13,
	[Description("Referral")]
	Referral = 14,
	[Description("Misc Sales")]
	MiscSales = 15,
	/// <summary>
	/// Several names recur in LoanStatus with other numbers: Rollover 9, Refinance 22, Default 27,
	/// ContractOptOut 30, ActiveDefault 31 and Chargeback 33 there. A cast keeps the number, so
	/// (LoanStatus)TransactionType.Rollover is Sold, 16.
	/// </summary>
	[Description("Rollover")]
	Rollover = 16,
	[Description("Misc Fee")]
	MiscFee = 17,
	[Description("Other Fee")]
	OtherFee = 18,
	[Description("NSF Edit")]
	NSFEdit = 19,
	[Description("Cash Deposit")]
	CashDeposit = 20,
	[Description("Cash Withdrawal")]
	CashWithdraw = 21,
	[Description("Transfer In")]
	TransferIn = 22,
	[Description("Close")]
	Close = 23,
	[Description("ACH Returned")]
	AchReturned = 24,
	[Description("Cash Check")]
	CashCheck = 25,
	[Description("Cash Check Fee")]
	CashCheckFee = 26,
	[Description("Bank Adjustment")]
	BankAdjustment = 27,
	[Description("Refund")]
	Refund = 28,
	[Description("New Pledge")]
	NewPledge = 29,
	[Description("Service Charge")]
	ServiceCharge = 30,
	[Description("New Pledge Fee")]
	NewPledgeFee = 31,
	[Description("Interest")]
	Interest = 32,
	[Description("Set For Repo")]
	SetForRepo = 33,
	[Description("Repossessed")]
	Repossessed = 34,
	[Description("ReReturn Check")]
	ReReturnCheck = 35,
	[Description("ACH Non Payment")]
	AchNonPayment = 36,
	[Description("ACH Payment")]
	AchPayment = 37,
	[Description("Redeposit")]
	Redeposit = 38,
	[Description("Cancel Repo")]
	CancelRepo = 39,
	[Description("Set For Sale")]
	SetForSale = 40,
	[Description("Sale Item")]
	SaleItem = 41,
	[Description("Prepayment Old")]
	PrepaymentOld = 42,
	[Description("BankRupt")]
	Bankrupt = 43,
	[Description("Sale Fee")]
	SaleFees = 44,
	[Description("Extention")]
	Extension = 45,
	[Description("Return PayOff")]
	ReturnPayOff = 46,
	[Description("ACH Returned Payoff")]
	AchReturnPayOff = 47,
	[Description("ACH ChargeOff Payment")]
	AchChgOffPmt = 48,
	[Description("ACH Charged Off Non Payment")]
	AchChgOffNonPmt = 49,
	[Description("Rebate")]
	Rebate = 50,
	[Description("Draw OnLine")]
	DrawOnLine = 51,
	[Description("Prepayment Applied")]
	PrepaymentApplied = 52,
	[Description("Deposit Clear")]
	DepositClear = 53,
	[Description("Defer Deposit")]
	DeferDeposit = 54,
	[Description("Defer ACH Deposit")]
	DeferAchDeposit = 55,
	[Description("Defer Return")]
	DeferReturn = 56,
	/// <summary>
	/// This label does not spell out the member name, so turning a label back into a member has to
	/// compare DescriptionAttribute strings, not names.
	/// </summary>
	[Description("ACH ACH Returned")]
	DeferAchReturn = 57,
	[Description("PrePayment")]
	Prepayment = 58,
	[Description("Origination Fee Prin")]
	OriginationFee_Prin = 59,
	[Description("Admin Edit")]
	AdminEdit = 60,
	[Description("Fund Clear")]
	FundClear = 61,
	[Description("Fund Disbursement")]
	FundDisbursement = 62,
	[Description("Collections Fee")]
	CollectionsFee = 63,
	/// <summary>
	/// The ACH partial-payment trio runs payment 64, returned 65, clear 66, but the check-payment
	/// trio runs payment 68, clear 69, returned 70. Clear is therefore +2 from its payment here and
	/// +1 there.
	/// </summary>
	[Description("ACH Partial Payment")]
	AchPartialPayment = 64,
	[Description("ACH Partial Payment Returned")]
	AchPartialPaymentReturned = 65,
	[Description("ACH Partial Payment Clear")]
	AchPartialPaymentClear = 66,
	[Description("Balance Transfer")]
	BalanceTransfer = 67,
	[Description("Check Payment")]
	CheckPayment = 68,
	[Description("Check Payment Clear")]
	CheckPaymentClear = 69,
	[Description("Check Payment Returned")]
	CheckPaymentReturned = 70,
	[Description("Refinance")]
	Refinance = 71,
	[Description("Disburse To Customer")]
	DisburseToCustomer = 72,
	[Description("Disburse To Other")]
	DisburseToOther = 73,
	[Description("Pay On Account")]
	PayOnAccount = 74,
	[Description("Suspend Interest")]
	SuspendInterest = 75,
	[Description("Resume Interest")]
	ResumeInterest = 76,
	[Description("Return Repossession")]
	ReturnRepossession = 77,
	[Description("Late Fee")]
	LateFee = 78,
	[Description("Execute Guarantee")]
	ExecuteGuarantee = 79,
	[Description("Send To Collections")]
	SendToCollections = 80,
	[Description("Remove From Collections")]
	RemoveFromCollections = 81,
	[Description("Fresh Start React Offer")]
	FreshStartReactOffer = 82,
	[Description("Inter Store Cash Transfer Out")]
	InterStoreCashTransferOut = 83,
	[Description("Inter Store Cash Transfer In")]
	InterStoreCashTransferIn = 84,
	[Description("Vault Over")]
	VaultOver = 85,
	[Description("Vault Short")]
	VaultShort = 86,
	[Description("Cart")]
	Cart = 87,
	[Description("Default")]
	Default = 88,
	[Description("Check On Demand")]
	CheckOnDemand = 89,
	[Description("Rescind")]
	Rescind = 90,
	[Description("Clear item")]
	ClearItem = 91,
	[Description("Return Item")]
	ReturnItem = 92,
	[Description("Cash In")]
	CashIn = 93,
	[Description("Cash Out")]
	CashOut = 94,
	[Description("VeritecRPP")]
	VeritecRPP = 95,
	[Description("RescindRebate")]
	RescindRebate = 96,
	[Description("SubStatus")]
	SubStatus = 97,
	[Description("Settlement Payment")]
	SettlementPayment = 98,
	[Description("Settlement Adjustment")]
	SettlementAdjustment = 99,
	[Description("Spiff")]
	Spiff = 100,
	/// <summary>
	/// Enroll and unenroll are not paired by number: EnrollRapidPay 101 pairs with UnenrollRapidPay
	/// 124, while EnrollAutoPay 105 sits next to UnenrollAutoPay 106.
	/// </summary>
	[Description("Enroll Rapid Pay")]
	EnrollRapidPay = 101,
	[Description("Credit Line Adjustment")]
	CreditLineAdjustement = 102,
	/// <summary>
	/// Values skip 103 here, and also 129 and 133. Casting one of these integers gives an undefined
	/// value, so Enum.IsDefined returns false and ToString returns the digits.
	/// </summary>
	[Description("Voluntary Surrender")]
	VoluntarySurrender = 104,
	[Description("Enroll Auto Pay")]
	EnrollAutoPay = 105,
	[Description("Unenroll Auto Pay")]
	UnenrollAutoPay = 106,
	[Description("Repo Fee")]
	RepoFee = 107,
	[Description("Dismiss Bankruptcy")]
	DismissBankruptcy = 108,
	[Description("Discharge Bankruptcy")]
	DischargeBankruptcy = 109,
	[Description("Notice To Sell")]
	NoticeToSell = 110,
	[Description("Right To Cure")]
	RightToCure = 111,
	[Description("Notice Of OERP")]
	NoticeOfOERP = 112,
	[Description("Final Right To Cure")]
	FinalRightToCure = 113,
	[Description("Contract Opt Out")]
	ContractOptOut = 114,
	[Description("Active Default")]
	ActiveDefault = 115,
	/// <summary>
	/// Cure entries trail their trigger by different gaps: CureActiveDefault is 116 after
	/// ActiveDefault 115, and CureChargeback is 138 after Chargeback 132.
	/// </summary>
	[Description("Cure Active Default")]
	CureActiveDefault = 116,
	[Description("Notice Of LOC Review")]
	NoticeOfLOCReview = 117,
	[Description("Collateral Review")]
	CollateralReview = 118,
	[Description("Manual Renew")]
	ManualRenewal = 119,
	[Description("Auto Renewal")]
	AutoRenewal = 120,
	[Description("Renewal Statement")]
	RenewalStatement = 121,
	[Description("Extend Sale Hold")]
	ExtendSaleHold = 122,
	[Description("Surplus Recovery")]
	SurplusRecovery = 123,
	[Description("Unenroll Rapid Pay")]
	UnenrollRapidPay = 124,
	[Description("Refund Transaction")]
	RefundTransaction = 125,
	[Description("Posted Prepayment")]
	PostedPrepayment = 126,
	[Description("Veritec Due Date Extention")]
	VeritecDueDateExtension = 127,
	[Description("Disburse To DMV")]
	DisburseToDMV = 128,
	[Description("Auction Fee")]
	AuctionFee = 130,
	[Description("Charge")]
	Charge = 131,
	[Description("ChargeBack")]
	Chargeback = 132,
	[Description("Courtesy Extention")]
	CourtesyExtension = 134,
	[Description("Courtesy Extention Expired")]
	CourtesyExtensionExpired = 135,
	[Description("Deferral Fee")]
	DeferralFee = 136,
	[Description("Pending Loan Origination")]
	PendingLoanOrigination = 137,
	[Description("Cure Chargeback")]
	CureChargeback = 138,
	/// <summary>
	/// 139 is the highest value. A new member needs an unused number, because when two members
	/// share a value, ToString may return either name.
	/// </summary>
	[Description("Interest Bearing Conversion")]
	InterestBearingConversion = 139
}
