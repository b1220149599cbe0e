/*
 * Payment method kinds numbered implicitly from None at 0 to BankCard at 8. CardAuto is set to 10,
 * so no member has 9, and the numbering then runs on to ACH at 22.
 */
namespace Zenlaria.Lms.Api.Enumeration.Stores
{
    public enum SysPaymentMethodType
    {
        None,
        Cash,
        CashioersCheck,
        MoneyOrder,
        PersonalCheck,
        CreditCardManual,
        ManualAch,
        CollectionsCheck,
        BankCard,
        CardAuto = 10,
        DepositedHeldCheck,
        Other,
        Cart,
        TrusteePayment,
        WesternUnion,
        PostedCollections,
        SplitTender,
        CorporateAuction,
        InsuranceCheck,
        MoneyGram,
        MobileDebitCard,
        ACH
    }
}
