/*
 * Weekly is 0, so a default value reads as Weekly; Monthly is 3.
 */
namespace Zenlaria.Lms.Api.Enumeration.LoanApplication;
public enum PayFrequency {
	Weekly = 0,
	BiWeekly = 1,
	SemiMonthly = 2,
	Monthly = 3
}
