/*
 * Lists the kinds of loan transaction shown in the customer portal, numbered from None at zero up
 * to 130 with a few gaps.
 */
namespace Zenlaria.Lms.Api.Enumeration.CustomerPortal
{
    /// <summary>
    /// No underlying type is given, so it is int; each member has an explicit value, so a stored
    /// number keeps its meaning whatever order the members appear in.
    /// </summary>
    public enum CustomerPortalLoanTransactionType
    {
        None = 0,
        Advance = 1,
        AdvanceFee = 2,
        Buyback = 3,
        ChargeOff = 4,
        CourtFee = 5,
        Deposit = 6,
        AchDeposit = 7,
        ReturnFee = 8,
        ReturnCheck = 9,
        Payment = 10,
        PayOff = 11,
        PettyCash = 12,        
        TransferOut = 13,
        Referral = 14,
        MiscSales = 15,
        Rollover = 16,
        MiscFee = 17,
        OtherFee = 18,
        NsfEdit = 19,
        CashDeposit = 20,
        CashWithdraw = 21,
        TransferIn = 22,
        Close = 23,
        AchReturned = 24,
        CashCheck = 25,
        CashCheckFee = 26,
        BankAdjustment = 27,
        Refund = 28,
        NewPledge = 29,
        ServiceCharge = 30,
        NewPledgeFee = 31,
        Interest = 32,
        SetForRepo = 33,
        Repossessed = 34,
        ReReturnCheck = 35,
        AchNonPayment = 36,
        AchPayment = 37,
        Redeposit = 38,
        CancelRepo = 39,
        SetForSale = 40,
        SaleItem = 41,
        /// <summary>
        /// PrepaymentOld at 42, PrepaymentApplied at 52, Prepayment at 58 and PostedPrepayment at
        /// 126 are four separate codes; pick the member by its number, since a stored 42 still
        /// reads back as PrepaymentOld.
        /// </summary>
        PrepaymentOld = 42,
        Bankrupt = 43,
        SaleFees = 44,
        Extension = 45,
        ReturnPayOff = 46,
        AchReturnPayOff = 47,
        AchChgOffPmt = 48,
        AchChgOffNonPmt = 49,
        Rebate = 50,
        DrawOnLine = 51,
        PrepaymentApplied = 52,

        #region DefEpositTxTypes
        /// <summary>
        /// The region groups the deferred-deposit codes at 53 to 57, which sit between
        /// PrepaymentApplied and Prepayment in the numbering.
        /// </summary>
        DepositClear = 53,
        DeferDeposit = 54,
        DeferAchDeposit = 55,
        DeferReturn = 56,
        DeferAchReturn = 57,
        #endregion

        Prepayment = 58,
        OriginationFeePrincipal = 59,
        AdminEdit = 60,
        FundClear = 61,
        FundDisbursement = 62,
        CollectionsFee = 63,
        AchPartialPayment = 64,
        AchPartialPaymentReturned = 65,
        AchPartialPaymentClear = 66,
        BalanceTransfer = 67,
        CheckPayment = 68,
        CheckPaymentClear = 69,
        CheckPaymentReturned = 70,
        Refinance = 71,
        DisburseToCustomer = 72,
        DisburseToOther = 73,
        PayOnAccount = 74,
        SuspendInterest = 75,
        ResumeInterest = 76,
        ReturnRepossession = 77,
        LateFee = 78,
        ExecuteGuarantee = 79,
        SendToCollections = 80,
        RemoveFromCollections = 81,
        FreshStartReactOffer = 82,
        InterStoreCashTransferOut = 83,
        InterStoreCashTransferIn = 84,
        VaultOver = 85,
        VaultShort = 86,
        Cart = 87,
        Default = 88,

        #region Pop Money
        /// <summary>
        /// CheckOnDemand at 89 is the only member in this region; the region groups source lines
        /// only and does not change any value.
        /// </summary>
        CheckOnDemand = 89,
        #endregion

        Rescind = 90,

        ClearItem = 91,
        ReturnItem = 92,
        CashIn = 93,
        CashOut = 94,
        VeritecRPP = 95,

        RescindRebate = 96,
        SubStatus = 97,

        SettlementPayment = 98,
        SettlementAdjustment = 99,
        Spiff = 100,
        EnrollRapidPay = 101,
        CreditLineAdjustement = 102,
        /// <summary>
        /// The number 103 is not used, so VoluntarySurrender follows CreditLineAdjustement directly
        /// at 104.
        /// </summary>
        VoluntarySurrender = 104,

        EnrollAutoPay = 105,
        UnenrollAutoPay = 106,

        RepoFee = 107,
        DismissBankruptcy = 108,
        DischargeBankruptcy = 109,
        NoticeToSell = 110,
        RightToCure = 111,
        NoticeOfOERP = 112,
        FinalRightToCure = 113,
        ContractOptOut = 114,
        ActiveDefault = 115,
        CureActiveDefault = 116,
        NoticeOfCollateralReview = 117,
        CollateralReview = 118,
        ManualRenewal = 119,
        AutoRenewal = 120,
        RenewalStatement = 121,
        ExtendSaleHold = 122,
        SurplusRecovery = 123,
        UnenrollRapidPay = 124,
        RefundTransaction = 125,
        PostedPrepayment = 126,
        VeritecDueDateExtension = 127,
        DisburseToDMV = 128,
        /// <summary>
        /// The number 129 is not used; AuctionFee at 130 is the highest value, so a new type needs
        /// 131 or above.
        /// </summary>
        AuctionFee = 130
	}
}
