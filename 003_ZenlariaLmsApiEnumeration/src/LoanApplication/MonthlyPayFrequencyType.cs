/*
 * Two values: SameDay 0, which is the default, and SameWeek 1.
 */
namespace Zenlaria.Lms.Api.Enumeration.LoanApplication;
public enum MonthlyPayFrequencyType {
    SameDay,
    SameWeek	
}
