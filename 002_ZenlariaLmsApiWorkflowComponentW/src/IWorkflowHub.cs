/*
 * Hub contract: join or leave a workflow by id, and receive change events. Each closed
 * VerificationChanged type gets its own method, since each method takes one concrete event type.
 */
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components.CheckListStep;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components.DataVerification;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow;

public interface IWorkflowHub
{
	Task JoinWorkflow(uint workflowId);
	Task LeaveWorkflow(uint workflowId);
	Task AnswerChanged(AnswerChanged changedEvent);
	Task VerificationChanged_ManualVerificationData(VerificationChanged<ManualVerificationData> changedEvent);
	Task VerificationChanged_FullTextVerificationData(VerificationChanged<FullTextVerificationData> changedEvent);
	Task Changed(IWorkflowEvent ev);
}
