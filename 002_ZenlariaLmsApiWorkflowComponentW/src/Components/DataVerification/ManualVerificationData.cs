namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components.DataVerification;

/// <summary>
/// Data used for a Manual Verification
/// </summary>
public class ManualVerificationData
{
    /// <summary>
    /// Set to true when the user checks Match
    /// </summary>
    public bool IsMatchChecked { get; set; }

    /// <summary>
    /// set true when user performs No Match
    /// </summary>
    public bool IsNotMatchChecked { get; set; }
}
