/*
 * Snapshot of one verification's id, typed data and result; an unset Result stays Unknown.
 */
namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components.DataVerification;

public class VerificationInfo<TVerificationData>
{
    public required Guid VerificationId { get; init; }
    public required TVerificationData? Data { get; init; }
    public VerificationResultType Result { get; init; }
}
