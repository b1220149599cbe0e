/*
 * Runs a plain checklist workflow. Configuring adds a default appointment action item when none
 * are defined. Finishing marks an open instance completed and then defers to the base finish. A
 * second finish on a closed instance is refused with an error key instead of rerunning the base
 * logic.
 */
using Autofac;
using Newtonsoft.Json;
using Serilog;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.ActionItems;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components.LoanSelectionStep;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Conditions;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;

[Serializable]
[WorkflowConfigurationAttribute("workflow_definition_type_checklist_controller", "workflow_definition_type_checklist_controller_description")]
public class ChecklistController : WorkflowController
{
    #region ConfigurableProperties

    #endregion ConfigurableProperties

    #region PublishedProperties

    #endregion PublishedProperties

    #region Conditions/ActionItems

    #endregion Conditions/ActionItems

    #region Properties

    #endregion Properties
    #region Constructors
    public ChecklistController()
    {
    }
    #endregion Constructors

    #region Methods

    public override void ConfigureComponent()
    {
        //Add the scheduler options if we have no defined action items.
        if (WorkflowActionItems.Count == 0)
        {
            // The default appointment item is given an AlwaysTrue condition here, unlike the
            // unconditioned one in the call log controller.
            WorkflowActionItems.Add(new CreateAppointmentActionItem(new AlwaysTrue()));
        }

        base.ConfigureComponent();
    }

    public override async Task<FinishWorkflowResult> FinishWorkflow(ILifetimeScope lifetimeScope, ILogger logger, string ipAddress)
    {
        if (Workflow != null && Workflow.InstanceProperties != null)
        {
            //Have we already been completed
            if (Workflow.InstanceProperties.WorkflowStatus.IsClosed)
            {
                // The error key is returned before the status is touched, so the base finish runs
                // at most once per open instance.
                return new FinishWorkflowResult(false, "workflow_common_finish_error_alreadyfinished", null);
            }

            Workflow.InstanceProperties.WorkflowStatus =
                WorkflowStatus.ChecklistStatuses.Completed;
            
            return await base.FinishWorkflow(lifetimeScope, logger, ipAddress);
        }

        // Without a workflow or instance properties, the failure carries no message key.
        return new FinishWorkflowResult(false, null, null);
    }
    #endregion Methods
}
