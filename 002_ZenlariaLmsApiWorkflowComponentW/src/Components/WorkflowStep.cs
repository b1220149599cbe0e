/*
 * Base class for workflow steps whose completion state rests on the single StepComplete flag.
 * Status is computed from that flag on every read, and IsSkippable evaluates SkippableCondition on
 * every read. Subclasses set StepComplete and then call UpdateStep, which raises the inherited
 * save and properties-updated events.
 */
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;

/// <summary>
/// Basic workflow step.
/// </summary>
[Serializable]
public abstract class WorkflowStep : WorkflowComponent, IWorkflowStep
{

    /// <inheritdoc />
    public virtual WorkflowStepStatus Status
    {
        // With no stored status, setting StepComplete changes Status at once.
        get => StepComplete ? WorkflowStepStatus.Complete : WorkflowStepStatus.Incomplete;
    }

    /// <inheritdoc />
    public IWorkflowHeader WorkflowHeader { get; set; }

    /// <inheritdoc />
    public bool AutoCollapseOnCompletion { get; set; }

    /// <inheritdoc />
    public bool CollapseCompletedOnOpen { get; set; }

    /// <inheritdoc />
    public bool IsCollapsed { get; set; }

    /// <inheritdoc />
    public DateTime LastUpdated { get; set; }

    /// <inheritdoc />
    public uint LastUpdatedByUserId { get; set; }

    /// <inheritdoc />
    public bool StepComplete { get; set; }

    /// <inheritdoc />
    public IWorkflowCondition SkippableCondition { get; set; }

    /// <inheritdoc />
    public bool IsSkippable
    {
        get
        {
            // A step with no SkippableCondition is never skippable.
            return SkippableCondition?.EvaluateCondition() ?? false;
        }
    }

    /// <inheritdoc />
    public bool SkipStep { get; set; }

    /// <inheritdoc />
    public void UpdateStep()
    {
        // The save event is raised before PropertiesUpdated, so a handler such as
        // WorkflowController.OnComponentPropertiesUpdated reads the step's new Status.
        this.OnSaveComponent();
        this.OnPropertiesUpdated();
    }

    /// <inheritdoc />
    public virtual void Finish()
    {
    }

    /// <inheritdoc />
    public virtual async Task ClosedWithoutFinish()
    {
    }
}
