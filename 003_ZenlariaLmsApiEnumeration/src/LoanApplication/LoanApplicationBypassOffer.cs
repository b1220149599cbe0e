/*
 * Always is 0, so the default value means Always; Never is 1 and ByTreatmentCode is 2.
 */
namespace Zenlaria.Lms.Api.Enumeration.LoanApplication;
public enum LoanApplicationBypassOffer {
    Always,
    Never,
    ByTreatmentCode
}
