/*
 * Event carrying a verification's new typed data and result, keyed by workflow, component and
 * verification ids.
 */
namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components.DataVerification;

public class VerificationChanged<TVerificationData> : IWorkflowComponentEvent
{
    public uint WorkflowId { get; set; }
    public Guid? OriginatingEventGuid { get; set; }
    public Guid ComponentId { get; set; }
    public Guid VerificationId { get; set; }
    public TVerificationData? Data { get; set; }
    public VerificationResultType Result { get; set; }
}
