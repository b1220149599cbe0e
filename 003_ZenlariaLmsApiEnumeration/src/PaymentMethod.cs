/*
 * Payment methods with display Descriptions, numbered implicitly from Cash as 1; only CardAuto is
 * pinned, at 10, and the members after it count on from there.
 */
using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration;

public enum PaymentMethod
{
    [Description("Cash")]
    Cash = 1,
    [Description("Cashier's Check")]
    CashiersCheck,
    [Description("Money Order")]
    MoneyOrder,
    [Description("Personal Check")]
    PersonalCheck,
    [Description("Credit Card (Manual)")]
    CreditCardManual,
    [Description("Manual ACH")]
    ManualACH,
    [Description("Collections Check")]
    CollectionsCheck,
    /// <summary>
    /// Inserting a member among these first eight shifts every later unpinned value; adding two
    /// would push BankCard to 10 and collide with CardAuto.
    /// </summary>
    [Description("Bank Card")]
    BankCard,
    /// <summary>
    /// Pinning 10 leaves 9 unused, so DepositedHeldCheck is 11 and MobileDebitCard ends at 21.
    /// </summary>
    [Description("Card (Auto)")]
    CardAuto = 10,
    [Description("Deposited Held Check")]
    DepositedHeldCheck,
    [Description("Other")]
    Other,
    [Description("Cart")]
    Cart,
    [Description("Trustee Payment")]
    TrusteePayment,
    [Description("Western Union")]
    WesternUnion,
    [Description("Posted Collections")]
    PostedCollections,
    [Description("Split Tender")]
    SplitTender,
    [Description("Corporate Auction")]
    CorporateAuction,
    [Description("Insurance Check")]
    InsuranceCheck,
    [Description("MoneyGram")]
    MoneyGram,
    [Description("Mobile Debit Card")]
    MobileDebitCard
}
