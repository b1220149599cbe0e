/*
 * Request to verify typed data for one component; the required Data must be assigned, even if only
 * to null.
 */
namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components.DataVerification;

public class Verify<TVerificationData>
{
    public uint WorkflowId { get; set; }
    public Guid ComponentId { get; set; }
    public Guid VerificationId { get; set; }
    public Guid EventGuid { get; set; }
    public required TVerificationData? Data { get; set; }
}
