/*
 * Event for a changed checklist answer; its nullable type permits a null NewChecklistStatus.
 */
using Zenlaria.Lms.Api.Enumeration;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components.CheckListStep;

public class AnswerChanged : IWorkflowComponentEvent
{
	public uint WorkflowId { get; set; }
    public Guid? OriginatingEventGuid { get; set; }
    public Guid ComponentId { get; set; }
    public YesNoType? NewChecklistStatus { get; set; }
}
