/*
 * Rule for when a multi-checklist counts as done: one item checked (1) or all checked (2).
 */
using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration.Workflow
{
    public enum MultiChecklistCompletionCriteria
    {
        [Description("workflow_definition_details_multichecklist_completion_single")]
        SingleChecked = 1,
        [Description("workflow_definition_details_multichecklist_completion_all")]
        AllChecked = 2
    }
}
