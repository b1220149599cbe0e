/*
 * Loan classes numbered explicitly from 0 to 31 with no gaps, None being the default zero value;
 * each member fixes its own number, so reordering lines does not change any value.
 */
namespace Zenlaria.Lms.Api.Enumeration;

/// <summary>
/// LoanClass
/// </summary>
public enum LoanClass
{
    None = 0,
    GenericPayday = 1,
    GenericTitle = 2,
    GenericCheckCashing = 3,
    OhioInstallment = 4,
    TexasInstallment = 5,
    SinglePaymentTitle = 6,
    SinglePaymentPayday = 7,
    ArizonaInstallment = 8,
    LouisianaInstallment = 9,
    SimpleInterestTitle = 10,
    SimpleInterestPayday = 11,
    GeorgiaManualRenew = 12,
    InterestOnlyTitle = 13,
    TnTitleLoan = 14,
    OhioPaydayInstallment = 15,
    SimpleInterestInstallment = 16,
    GeorgiaAutoRenew = 17,
    TnFlexLoc = 18,
    InterestOnlyAdvance = 19,
    MsTitleLoan = 20,
    VaLoc = 21,
    PreComputeConsumer = 22,
    TexasOrdinancePayday = 23,
    TexasOrdinanceTitle = 24,
    VaPaydayLoan = 25,
    TexasFLoanTitle = 26,
    Texas4x5Loan = 27,
    TexasPersonalLoan = 28,
    OhioCsoInstallment = 29,
    LocLoan = 30,
    /// <summary>
    /// TexasFLoanInstallment holds the highest value, 31, so a new class added after it without a
    /// number would take 32.
    /// </summary>
    TexasFLoanInstallment = 31
}
