/*
 * Code-behind for a Blazor workflow step where the user verifies a customer's document of the
 * step's configured type. On initialization it subscribes to the step's SaveComponent event and
 * then loads the data. Loading builds a localized warning, finds the earlier approved document and
 * fetches the customer's currently requested document. Answering Yes approves open document
 * requests using the current document's details. Any answer then refreshes the workflow and
 * reloads the data.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Document;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;
using Zenlaria.Shared.Api.Models.Document;
using Zenlaria.App.Components.Providers;
using System.Threading;
using Zenlaria.App.Components.Services;

namespace Zenlaria.App.Components.Workflow.Components.Steps
{
    public partial class DocumentVerificationStepUI : WorkflowComponentUIBase<DocumentVerificationStep>
    {
        [Inject] private IStringLocalizer<Lang> Lang { get; set; } = default!;
        [Inject] private IDocumentProvider DocumentProvider { get; set; } = default!;
        [Inject] private IProcessEventService ProcessEventService { get; set; } = default!;
        
        private TelerikFileSelect FileSelect { get; set; } = new TelerikFileSelect();

        private string warningMessage = string.Empty;
        /// <summary>
        /// Stays true until the first LoadData finishes, even when no instance properties exist.
        /// </summary>
        private bool initialLoad = true;
        private CustomerRequestedDocumentResponseModel? CurrentDocument { get; set; }
        private ExternalDocument? PreviousDocument { get; set; }

        protected override async Task OnInitializedAsync()
        {
            // Each later SaveComponent raise on this step runs OnSaveComponent.
            Component.SaveComponent += OnSaveComponent;
            await base.OnInitializedAsync();
            await LoadData();
        }

        private void OnSaveComponent(object? sender, EventArgs args)
        {
            // Passes the step and the event service to the workflow step provider, which handles
            // the update.
            WorkflowContext.WorkflowStepProvider.UpdateDocumentVerificationStepProperties(Component, ProcessEventService);
        }

        private async Task LoadData()
        {

            // Without instance properties there is no customer id, so both documents keep their
            // previous values.
            if (Component.InstanceProperties != null)
            {
                // DocumentType is held as a number; its enum name fills the warning text.
                var docType = (ExternalDocumentType)Component.DocumentType;

                warningMessage = Lang["workflow_step_document_verification_label_warning", docType.ToString()];

                // Only documents with an ApprovedId above zero and state "saved" qualify; the
                // first match is kept, or null if none.
                var previousDoc = (await DocumentProvider.GetDocuments(Component.InstanceProperties.CustomerId, ObjectMaster.Customer, docType))
                .Where(doc => doc.ApprovedId > 0 && doc.DocumentState == "saved")
                .FirstOrDefault();

                PreviousDocument = previousDoc;
                
                CurrentDocument = await DocumentProvider.GetCustomerRequestedDocument(Component.InstanceProperties.CustomerId, docType, CancellationToken.None);
            }

            initialLoad = false;
        }

        private async Task UpdateStepAsync()
        {
            if (WorkflowContext != null && Component != null && Component.InstanceProperties != null)
            {
                // The workflow is refreshed only for a step with a workflow id; LoadData runs
                // either way.
                if (Component.InstanceProperties.WorkflowId != null && Component.InstanceProperties.WorkflowId.HasValue)
                {
                    WorkflowContext.RefreshWorkflow();
                }
            }

            await LoadData();
        }

        private async Task UpdateDocuments()
        {
            await UpdateStepAsync();
            await LoadData();
        }

        private async Task UpdateIsDocumentVerified(YesNoType? yesNoType)
        {
            // Stored for any answer, including null; approval happens only for Yes with a customer
            // id, and a null CurrentDocument sends nulls for name, file and date.
            Component.VerificationStatus = yesNoType;

            if (Component.VerificationStatus == YesNoType.Yes && Component.InstanceProperties?.CustomerId != null)
            {
                await DocumentProvider.ApproveOpenDocumentRequests(
                    Component.InstanceProperties.CustomerId,
                    CurrentDocument?.ApplicationName,
                    CurrentDocument?.UploadedFileName,
                    CurrentDocument?.UploadedDate,
                    (ExternalDocumentType)Component.DocumentType,
                    CancellationToken.None);
            }


            await UpdateDocuments();
        }
    }
}
