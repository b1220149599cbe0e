/*
 * An immutable email check result: the constructor sets every property once. A factory builds the
 * no-provider case, and a method maps deliverability to a display text key.
 */
namespace Zenlaria.Shared.Api.Models.Communication;

public class EmailValidationResult
{
    public EmailValidationResult(bool? isDeliverable, bool isDisposable, bool isGroupEmailList, string riskFactor,
        List<string> resultReasons, bool noProvidersFound = false)
    {
        NoProvidersFound = noProvidersFound;
        IsDeliverable = isDeliverable;
        IsDisposable = isDisposable;
        IsGroupEmailList = isGroupEmailList;
        RiskFactor = riskFactor;
        ResultReasons = resultReasons;
    }

    public bool NoProvidersFound { get; }

    /// <summary>
    /// Three states: true means deliverable, false undeliverable and null unknown, and
    /// GetResultTextToken maps each state to its own key.
    /// </summary>
    public bool? IsDeliverable { get; }

    /// <summary>
    /// Holds the caller's list reference as passed, so later changes to that list show through
    /// here.
    /// </summary>
    public List<string> ResultReasons { get; }

    public string RiskFactor { get; }

    public bool IsDisposable { get; }

    public bool IsGroupEmailList { get; }

    /// <summary>
    /// Reports unknown rather than undeliverable, with empty reasons and risk.
    /// </summary>
    public static EmailValidationResult NoProvidersFoundResult()
    {
        return new EmailValidationResult(isDeliverable: null, isDisposable: false, isGroupEmailList: false,
            riskFactor: string.Empty, resultReasons: new List<string>(), noProvidersFound: true);
    }

    // email_validation_result_deliverable
    // email_validation_result_undeliverable
    // email_validation_result_unknown
    public string GetResultTextToken()
    {
        // Null is tested first; for example, a NoProvidersFoundResult instance, built with
        // isDeliverable null, yields email_validation_result_unknown.
        if (IsDeliverable == null)
        {
            return "email_validation_result_unknown";
        }

        return IsDeliverable.Value ? "email_validation_result_deliverable" : "email_validation_result_undeliverable";
    }
}
