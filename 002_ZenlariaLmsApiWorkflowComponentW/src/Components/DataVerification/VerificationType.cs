/*
 * How a verification is carried out; Unknown is the zero default.
 */
namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components.DataVerification;

public enum VerificationType
{
    Unknown = 0,
    ManualCheck = 1,
    FullTextMatch = 2,
    OptionPicker = 3
}
