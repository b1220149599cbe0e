/*
 * The single member, Disability, has value 0, which is also the default.
 */
namespace Zenlaria.Lms.Api.Enumeration.LoanApplication;
public enum SocialSecurityIncomeType {
	Disability
}
