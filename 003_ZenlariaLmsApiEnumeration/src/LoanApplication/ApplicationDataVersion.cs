/*
 * Numbered implicitly by order: None 0, Version1 1, Version2 2.
 */
namespace Zenlaria.Lms.Api.Enumeration.LoanApplication;
public enum ApplicationDataVersion
{
	None,
	Version1,
	Version2
}
