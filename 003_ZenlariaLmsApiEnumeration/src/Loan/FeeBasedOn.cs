/*
 * Amounts a fee can be calculated from, numbered 0 to 16 without gaps; blank lines split them into
 * groups of 0 to 3, 4 to 12 and 13 to 16.
 */
namespace Zenlaria.Lms.Api.Enumeration.Loan
{
    public enum FeeBasedOn : int
    {
        /// <summary>
        /// Zero is AmountFinanced, so an unset field of this type reads as that basis.
        /// </summary>
        AmountFinanced = 0,
        DisbursedToCustomer = 1,
        TotalNote = 2,
        TotalPastDueOwed = 3,

        OriginalAmountFinanced = 4,
        LoanedToCSO = 5,
        TotalNoteExcludingSelf = 6,
        PrincipalPlusPrepaidFinanceCharges = 7,
        TotalPrincipalExcludingSelf = 8,
        OwedToLender = 9,
        ScheduledPaymentOwed = 10,
        OriginalPaymentDue = 11,
        CreditLimit = 12,

        AmountDueAtMaturity = 13,
        OriginalPrincipalAndFeeBalance = 14,
        NewPrincipalOnlyExcludingSelf = 15,
        ScheduledPaymentMinusCurrentCredits = 16,
    }
}
