using Autofac;
using Newtonsoft.Json;
using Serilog;
using Zenlaria.Shared.Api.Models.User;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;

/// <summary>
/// A Component controller that is intended to be the base point that outputs data to the workflow and returns data to the workflow state.
/// </summary>
[Serializable]
public abstract class WorkflowController : WorkflowComponent, IWorkflowController
{


    /// <summary>
    /// Trigger that is used to turn up properly ready to complete state in the component.
    /// </summary>
    [field: NonSerialized]
    public event EventHandler? ProduceOutputs;

    /// <summary>
    /// This is borned out until the current workflow architecture is removed.
    /// Actual Component should go direct to the workflow controller through a service that has scope to global
    /// services to run the actual save.
    /// </summary>
    [field: NonSerialized]
    public event EventHandler? OnShouldComplete;

    /// <inheritdoc />
    [JsonIgnore]
    [field: NonSerialized]
    public IWorkflow Workflow { get; set; }

    /// <inheritdoc />
    public List<IWorkflowActionItem> WorkflowActionItems { get; } = new();

    /// <inheritdoc />
    public bool IsReadyToComplete { get; set; }

    /// <inheritdoc />
    public void OnProduceOutputs()
    {
        ProduceOutputs?.Invoke(this, new EventArgs());
    }

    /// <inheritdoc />
    public void OnComponentPropertiesUpdated(object sender, EventArgs e)
    {
        this.OnPropertiesUpdated();
        // Readiness is recomputed on every property change so IsReadyToComplete always reflects
        // the current step states.
        this.IsReadyToComplete = this.IsWorkflowReadyToComplete();

        if (IsReadyToComplete)
        {
            // Automatic completion is requested only when the workflow opts in; otherwise
            // readiness just enables a manual finish.
            if (this.Workflow?.AutoComplete == true)
            {
                OnShouldComplete?.Invoke(this, new EventArgs());
            }
        }
    }

    /// <inheritdoc />
    public virtual async Task<FinishWorkflowResult> FinishWorkflow(ILifetimeScope lifetimeScope, ILogger logger, string ipAddress)
    {
        if (this.Workflow is not null && this.Workflow.InstanceProperties is not null)
        {
            // Order matters: listeners refresh properties, then outputs are produced, then finish
            // handlers run, all before the single save, so the saved state includes every result.
            this.OnPropertiesUpdated();
            this.OnProduceOutputs();
            this.OnWorkflowFinish();

            await this.Workflow.Save(lifetimeScope, logger, this.Workflow.InstanceProperties.UserInfo, ipAddress);

            return new FinishWorkflowResult(true);
        }
        else
        {
            return new FinishWorkflowResult(false, "Workflow is not in a configured state and cannot be finished.");
        }
    }

    /// <inheritdoc />
    public virtual async Task<FinishWorkflowResult> CloseWorkflowWithoutFinishing(
        ILifetimeScope lifetimeScope,
        ILogger logger,
        string ipAddress)
    {
        if (this.Workflow is not null && this.Workflow.InstanceProperties is not null)
        {
            this.OnPropertiesUpdated();
            // Unlike finishing, no outputs are produced and no finish event is raised; only the
            // current state is saved.
            await this.Workflow.Save(lifetimeScope, logger, this.Workflow.InstanceProperties.UserInfo, ipAddress);
            return new FinishWorkflowResult(true);
        }
        else
        {
            return new FinishWorkflowResult(false, "Workflow is not in a configured state and cannot be closed without finishing.");
        }
    }

    /// <inheritdoc />
    public virtual async Task<bool> ExpireWorkflow(ILifetimeScope lifetimeScope, ILogger logger, UserId userId, string ipAddress)
    {
        if (this.Workflow is not null && this.Workflow.InstanceProperties is not null)
        {
            // The status is set before saving so the expired state is what gets persisted; the
            // caller's user id is used instead of the instance's user info.
            this.Workflow.InstanceProperties.WorkflowStatus = WorkflowStatus.General.WorkflowExpired;
            await this.Workflow.Save(lifetimeScope, logger, userId, ipAddress);
            return true;
        }

        return false;
    }

    /// <inheritdoc />
    public override void ConfigureComponent()
    {
        // Action items share the controller's instance properties, so they must be rebound every
        // time configuration runs.
        foreach (IWorkflowActionItem workflowActionItem in this.WorkflowActionItems)
        {
            workflowActionItem.WorkflowProperties = this.InstanceProperties;
        }

        // A new workflow moves to InProgress only once a user is assigned; UserId 0 leaves it as
        // New.
        if (this.InstanceProperties is not null && this.InstanceProperties.UserId != 0 && this.InstanceProperties.WorkflowStatus == WorkflowStatus.General.New)
        {
            this.InstanceProperties.WorkflowStatus = WorkflowStatus.General.InProgress;
        }

        this.IsReadyToComplete = IsWorkflowReadyToComplete();

        // Base configuration runs last, after the status update, so conditions are configured
        // against the updated instance properties.
        base.ConfigureComponent();
    }

    /// <inheritdoc />
    public virtual List<WorkflowQueueDetail> SaveDetails(ILifetimeScope lifetimeScope, uint companyId, UserId userId)
    {
        return new List<WorkflowQueueDetail>();
    }

    /// <inheritdoc />
    public virtual void InitializeAsWorkflowDefinition()
    {
        if (Workflow == null)
        {
            throw new InvalidOperationException("Can not initialize a workflow definition that does not exist.");
        }

        // A nonzero id means the workflow was already saved as an instance and cannot become a
        // definition.
        if (this.Workflow.Id != 0)
        {
            throw new InvalidOperationException("Can not initialize a workflow that has already been instantiated.");
        }

        // The controller itself may already be in the list; any other component means the
        // definition is not empty.
        if (this.Workflow.WorkflowComponents.Any(x => x != this))
        {
            throw new InvalidOperationException("Can not initialize a workflow definition that already contains components.");
        }
    }

    /// <summary>
    /// Checks to see if the workflow is enable to be finished.
    ///
    /// To determine this we look at all the workflow components and see if the controller is the last one to complete
    /// and that all other steps are complete.
    /// </summary>
    /// <returns></returns>
    protected bool IsWorkflowReadyToComplete()
    {
        if (Workflow is not null)
        {
            
            // IF there are any steps that are not complete we are not ready to complete.
            return !Workflow.WorkflowComponents.Any(x =>
            {
                // Only included steps count; headers, information blocks and excluded steps never
                // block completion.
                if (x is WorkflowStep { IsIncluded: true } step)
                {
                    // If an active step is not complete and we aren't counting it as skipped, we are not ready to complete.
                    return step.Status.IsComplete is false && step.SkipStep is false;
                }

                return false;
            });
        }
        else
        {
            // With no workflow attached the controller is never ready to complete.
            return false;
        }
    }
}
