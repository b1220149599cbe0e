/*
 * Counting starts at 1, so FeeSetup is 2 and TermWithFreq is 7.
 */
namespace Zenlaria.Lms.Api.Enumeration.Loan;

public enum PaymentScheduleSourceType {
    PayFrequency = 1,
    FeeSetup,
    UserEntered,
    Calculated,
    AmountAndTerm,
    Term,
    TermWithFreq
}
