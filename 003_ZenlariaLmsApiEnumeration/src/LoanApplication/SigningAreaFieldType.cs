/*
 * Input kinds for a signing area: Text 0, Radio 1, Checkbox 2.
 */
namespace Zenlaria.Lms.Api.Enumeration.LoanApplication;
public enum SigningAreaFieldType {
	Text,
	Radio,
	Checkbox
}
