/*
 * Event handlers that copy editor choices onto the workflow step being edited. Collapse choices
 * are stored in fields and, when a component is being edited, written to the step as booleans.
 * Selected header items become an Id-to-Value map on the step's header.
 */
using System.Collections.Generic;

using Microsoft.AspNetCore.Components;

using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Shared.Api.Models;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.App.Components.WorkflowDefinitions
{
    public partial class WorkflowDefinition : ComponentBase
    {
        private void SelectedStepHeaderValueChanged(IEnumerable<ListDataInfo> selectedLoanHeaderItems, IWorkflowComponent editingComponentInformation)
        {
            // A null selection leaves this empty, so the header's details are cleared rather than
            // kept.
            Dictionary<string, int> displayDetails = new Dictionary<string, int>();
            if (selectedLoanHeaderItems != null)
            {
                foreach (var item in selectedLoanHeaderItems)
                {
                    // Add throws if two selected items share an Id.
                    displayDetails.Add(item.Id, item.Value);
                }
            }
            // Components that are not steps, or whose header is not the V1 kind, are left
            // unchanged.
            IWorkflowStep workflowStep = editingComponentInformation as IWorkflowStep;

            if (workflowStep != null)
            {
                IWorkflowHeaderV1 headerV1 = workflowStep.WorkflowHeader as IWorkflowHeaderV1;

                if (headerV1 != null)
                {
                    headerV1.DisplayDetails = displayDetails;
                }
            }

            // Runs whether or not the header was updated.
            PreventSubmit();
        }

        private void CollapseOnCompletionChanged(YesNoType? value)
        {

            // A null choice is ignored, keeping the previous field and step values.
            if (value == null)
            {
                return;
            }

            collapseOnCompletion = value;
            if (EditingComponent != null)
            {
                ((IWorkflowStep)EditingComponent).CollapseCompletedOnOpen = collapseOnCompletion == YesNoType.Yes;
            }
        }

        private void AutoCollapseOnCompletionChanged(YesNoType? value)
        {
            if (value == null)
            {
                return;
            }

            // Only Yes maps to true; any other value sets the step flag to false.
            autoCollapseOnCompletion = value;
            if (EditingComponent != null)
            {
                ((IWorkflowStep)EditingComponent).AutoCollapseOnCompletion = autoCollapseOnCompletion == YesNoType.Yes;
            }
        }
    }
}
