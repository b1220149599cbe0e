using System.Threading.Tasks;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Workflow;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;

/// <summary>
/// Represents a step in the workflow where documents can be managed/verified.
/// </summary>
[Serializable]
[WorkflowConfiguration("workflow_steps_document_verification", "A step that allows for upload and verification of documents")]
public class DocumentVerificationStep : WorkflowStep
{
    /// <summary>
    /// Backing field for VerificationStatus; Status is computed from it.
    /// </summary>
    private YesNoType? answerValue;

    /// <summary>
    /// Gets or sets the type of document that is being managed.
    /// </summary>
    [ConfigurableProperty("workflow_definition_details_document_types", ConfigurablePropertyDisplayType.DropDownList, "ext_doc_type")]
    public uint DocumentType { get; set; }

    /// <summary>
    /// Gets or sets the verification status for this document.
    /// </summary>
    public YesNoType? VerificationStatus
    {
        get => answerValue;
        set
        {
            answerValue = value;
            // StepComplete is recomputed from Status on every set, so Yes or PaperFile completes
            // the step and any other value, including null, uncompletes it.
            StepComplete = Status.IsComplete;
            // Saves the component first and then raises the properties-updated notification.
            StepUpdated();
        }
    }

    /// <inheritdoc/>
    public override WorkflowStepStatus Status
    {
        get
        {
            // If the user has indicated that the document is verified, mark the step complete.
            // If the user has indicated that the document is to be paper filed, also mark the step complete.
            if (VerificationStatus == YesNoType.Yes || VerificationStatus == YesNoType.PaperFile)
            {
                return WorkflowStepStatus.Complete;
            }

            return WorkflowStepStatus.Incomplete;
        }
    }

    /// <inheritdoc />
    public override async Task ClosedWithoutFinish()
    {
        // Folder is removed if component is deleted. Otherwise it persists as a non-required step. If this is the case
        // We want to deactivate all the records that only belong to this folder.
        if (DataAccessor is not null && WorkflowComponentId is not null)
        {
            // The record key is the component id as a string; documents are deactivated only when
            // both the accessor and the id exist.
            await DataAccessor.DeactivateDocumentsByRecord(WorkflowComponentId?.ToString());
        }
    }

    private void StepUpdated()
    {
        OnSaveComponent();
        OnPropertiesUpdated();
    }
}
