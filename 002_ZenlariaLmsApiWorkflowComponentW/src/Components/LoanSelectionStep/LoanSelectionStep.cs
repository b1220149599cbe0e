using Zenlaria.Shared.Api.Models.Loan;
using Zenlaria.Lms.Api.Enumeration.Workflow;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components.LoanSelectionStep;

/// <summary>
/// Workflow step that shows a customers loans and allows the user to pick one.
/// </summary>
[Serializable]
[WorkflowConfiguration("workflow_definition_component_step_loanselection",
                       "workflow_definition_component_step_loanselection_description")]
public class LoanSelectionStep : WorkflowStep
{
    /// <summary>
    /// Whether or not to only show active loans when pulling a customers loans.
    /// </summary>
    [ConfigurableProperty("workflow_definition_component_step_loanselection_activeonly",
                          ConfigurablePropertyDisplayType.CheckBox)]
    public bool ShowActiveLoansOnly { get; set; } = true;

    /// <summary>
    /// Whether or not to update workflow attachments when saving the list of selected loans.
    /// </summary>
    [ConfigurableProperty("workflow_definition_component_step_loanselection_updateattachments",
                          ConfigurablePropertyDisplayType.CheckBox)]
    public bool UpdateAttachments { get; set; } = true;

    /// <summary>
    /// Loan Ids that have been selected by the user.
    /// </summary>
    public List<uint> SelectedLoanIds { get; set; } = new List<uint>();

    /// <summary>
    /// Full information about the loans the user has selected.
    /// </summary>
    public List<LoanListItem> SelectedLoans { get; set; } = new List<LoanListItem>();

    /// <summary>
    /// Whether or not this step has been confirmed where the user has selected No Loans (this tool does not collect loans)
    /// </summary>
    public bool NoLoansConfirmed { get; set; }

    /// <summary>
    /// saves the changes made to the loan selection.
    /// </summary>
    public void SaveLoanChanges()
    {
        // An empty selection is treated as an explicit "no loans" confirmation, so saving with
        // zero loans still completes the step.
        NoLoansConfirmed = !SelectedLoanIds.Any();

        if (UpdateAttachments && InstanceProperties is not null)
        {
            // Loan attachments are replaced with the current selection; an empty list removes
            // every loan attachment.
            this.InstanceProperties.ReplaceRange(WorkflowAttachmentType.TransactionHeaderId, this.SelectedLoanIds);
        }

        // Given the line above, this is always true after a save: either loans are selected or
        // none was confirmed.
        this.StepComplete = this.SelectedLoanIds.Count > 0 || NoLoansConfirmed;
        this.UpdateStep();
    }
}


/// <summary>
/// A workflow event that has been fired when a user has selected a different loan.
/// </summary>
public class LoansSelected
{
    /// <summary>
    /// The id of the workflow.
    /// </summary>
    public uint WorkflowId { get; set; }

    /// <summary>
    /// The id of the loan selection step component.
    /// </summary>
    public Guid ComponentId { get; set; }

    /// <summary>
    /// The identifier of this event.
    /// </summary>
    public Guid EventGuid { get; set; }

    /// <summary>
    /// The new selected loans.
    /// </summary>
    public List<uint> NewSelectedLoans { get; set; }

    /// <inheritdoc />
    public override string ToString()
    {
        // Null and empty lists both read as "None".
        if (NewSelectedLoans is null || NewSelectedLoans.Count == 0)
        {
            return $"LoanSelected step selection set to: None.";
        }
        else
        {
            return $"LoanSelected step selection set to: {string.Join(", ", NewSelectedLoans)}.";
        }
    }
}


/// <summary>
/// Event that is fired whenever the loan selection is changed.
/// </summary>
public class LoansSelectionChanged : IWorkflowComponentEvent
{
    /// <inheritdoc />
    public uint WorkflowId { get; set; }

    /// <inheritdoc />
    public Guid? OriginatingEventGuid { get; set; }

    /// <inheritdoc />
    public Guid ComponentId { get; set; }

    /// <summary>
    /// The new loan selection.
    /// </summary>
    public IEnumerable<uint> NewLoanSelection { get; set; }
}
