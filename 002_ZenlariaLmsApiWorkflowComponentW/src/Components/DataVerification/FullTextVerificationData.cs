using Zenlaria.Lms.Api.Enumeration.Workflow;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components.DataVerification;

/// <summary>
/// The verification data for the full text match verification, including the input that is expected to be the exact value.
/// </summary>
public class FullTextVerificationData
{
    /// <summary>
    /// Input value when the verification is performed.
    /// </summary>
    public string Input { get; set; }
}
