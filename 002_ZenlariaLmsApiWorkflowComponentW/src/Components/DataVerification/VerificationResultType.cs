/*
 * Outcome of a verification; Unknown is the zero default.
 */
namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components.DataVerification;

public enum VerificationResultType
{
    Unknown = 0,
    Pass = 1,
    Fail = 2
}
