/*
 * Holds a workflow's components and wires them together so that one controller component can react
 * to changes in the others. IncludedWorkflowComponents is computed on every read: it keeps only
 * steps and headers whose inclusion condition is absent or currently evaluates true.
 * ConfigureComponents gives each controller a back-reference to this workflow. It subscribes the
 * first controller to property updates from every other component, then configures every
 * component.
 */
using System.Text.Json.Serialization;
using Zenlaria.Lms.Api.Enumeration.Workflow;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;
using Zenlaria.Shared.Api.Models.Workflow;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.App.Components.Workflow.ComponentWorkflow;

[Serializable]
public partial class Workflow : Shared.Workflow.Models.IWorkflow
{
    /* Workflow Properties */
    public uint Id { get; set; }
    public bool AutoComplete { get; set; }

    /* Unique Workflow Properties */
    public List<IWorkflowComponent> WorkflowComponents { get; set; } = new();
    /// <summary>
    /// Conditions are re-evaluated each time this is read, so the result can change between reads.
    /// </summary>
    public List<IWorkflowComponent> IncludedWorkflowComponents => WorkflowComponents
        .Where(x =>
            (x is WorkflowStep or IWorkflowHeader) &&
            (x.InclusionCondition == null || x.InclusionCondition.EvaluateCondition()))
        .ToList();

    public Dictionary<string, uint> DisplayDetails { get; set; } = new();

    [JsonIgnore]
    public WorkflowInstanceProperties InstanceProperties { get; set; }

    public WorkflowAssignmentSlot[] AssignmentSlots { get; set; }

    public void ConfigureComponents()
    {
        // Only the first controller receives the other components' property-update events; later
        // controllers get the workflow reference but no subscriptions. Each call to
        // ConfigureComponents adds these subscriptions again.
        var controller = WorkflowComponents.FirstOrDefault(x => x is IWorkflowController) as IWorkflowController;
        if (controller is not null)
        {
            controller.Workflow = this;
            controller.ConfigureComponent();
        }
        foreach (IWorkflowComponent component in this.WorkflowComponents)
        {
            if(component is IWorkflowController)
            {
                ((IWorkflowController)component).Workflow = this;
            }
            else if (controller is not null)
            {
                component.PropertiesUpdated += controller.OnComponentPropertiesUpdated;
            }
            component.ConfigureComponent();
        }
    }
}
