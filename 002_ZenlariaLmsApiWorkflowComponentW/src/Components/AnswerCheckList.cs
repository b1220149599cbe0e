/*
 * Carries a workflow id, a component id, an event id and an optional new checklist answer, and
 * renders that answer as a status message.
 */
using Zenlaria.Lms.Api.Enumeration;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;

public class AnswerCheckList
{
    public uint WorkflowId { get; set; }
    public Guid ComponentId { get; set; }
    public Guid EventGuid { get; set; }
    public YesNoType? NewChecklistStatus { get; set; }

    public override string ToString()
    {
        return $"Checklist step completion status set to: {NewChecklistStatus}";
    }
}
