/*
 * Blazor-facing contract binding a component to a workflow and an OnClose EventCallback.
 */
#nullable disable
using Microsoft.AspNetCore.Components;

namespace Zenlaria.Shared.Workflow.Models
{
    public interface IWorkflowActionComponent
    {
        IWorkflow Workflow { get; set; }

        EventCallback OnClose { get; set; }
    }
}
