/*
 * None is 0; Prequalification 1 and Full 2 follow implicitly.
 */
namespace Zenlaria.Lms.Api.Enumeration.LoanApplication;
public enum DecisionType {
	None = 0,
	Prequalification,
	Full
}
