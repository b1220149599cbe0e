/*
 * Renders a workflow step where the user picks verification methods (bank call, document upload
 * and, when configured, IBV), sees the previously approved and currently requested ID back photo
 * documents, uploads a new one, and answers whether the document is verified. Initialization
 * subscribes to the component's save event and loads both documents through UpdateDocuments. Each
 * upload and each verified answer reloads them through the same method, which refreshes the two
 * fields the render tree reads. Saving hands the step and the process event service to the
 * workflow step provider. The markup is built by hand across three render fragments that share one
 * sequence-number range.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.Component;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Components.Services;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Document;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;
using Zenlaria.Shared.Api.Models.Document;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.App.Components.Workflow.Components.Steps
{
    public class BankVerificationStepUI : WorkflowComponentUIBase<BankVerificationStep>
    {
        /// <summary>
        /// Stays true until the first full UpdateDocuments run, so the initial load never
        /// auto-selects DocUpload. Only later reloads, after an upload or a verified answer, can
        /// switch it on.
        /// </summary>
        private bool initialLoad = true;
        /// <summary>
        /// The first document of the type that has an ApprovedId above zero and the state "saved";
        /// null renders N/A.
        /// </summary>
        private ExternalDocument previousDocument;
        /// <summary>
        /// The customer's open request for the document type. Its id feeds the upload's RequestId,
        /// and its application name, file name and date are sent when approving.
        /// </summary>
        private CustomerRequestedDocumentResponseModel currentDocument;

        [Inject]
        private ICustomerService CustomerService { get; set; }
        [Inject]
        private IDocumentProvider DocumentProvider { get; set; }

        /// <summary>
        /// String Localizer
        /// </summary>
        [Inject]
        private IStringLocalizer<Zenlaria.App.Components.ResourceFiles.Lang> ZenlariaLocalizer { get; set; }
        [Inject] 
        private IWorkflowStepProvider WorkflowStepProvider { get; set; }
		[Inject]
		private IProcessEventService ProcessEventService { get; set; }

		protected override async Task OnInitializedAsync()
        {
            // Subscribing before the null check keeps saving wired even when InstanceProperties is
            // missing.
            Component.SaveComponent += OnSaveComponent;

            // With no instance properties this returns before loading documents and before the
            // base call, so both document fields stay null and the view shows N/A for each.
            if (Component.InstanceProperties is null)
            { return; }

            await UpdateDocuments();

            await base.OnInitializedAsync();
        }

        private void OnSaveComponent(object? sender, EventArgs args)
        {
	        // The provider receives the whole step, including the method flags and
	        // DocumentVerified as last set by this UI.
	        WorkflowStepProvider.UpdateBankVerificationStep(Component, ProcessEventService);
        }

        private void ToggleBankCall()
        {
            Component.BankCall = !Component.BankCall;
        }

        /// <summary>
        /// Also called by UpdateDocuments to select document upload when no method is chosen.
        /// </summary>
        private void ToggleDocUpload()
        {
            Component.DocUpload = !Component.DocUpload;
        }

        private void ToggleIBV()
        {
        }

        /// <summary>
        /// Records the answer first, then approves open requests only for Yes, then reloads. For
        /// example, Yes with CustomerId 12 approves, and the reload can then show the newly
        /// approved file as the previous document. No or null only stores the value and reloads.
        /// </summary>
        private async Task UpdateDocumentVerification(YesNoType? toggle)
        {
            Component.DocumentVerified = toggle;

            // The lifted comparison on a null InstanceProperties yields false, so approval is
            // skipped rather than throwing.
            if (toggle == YesNoType.Yes && Component.InstanceProperties?.CustomerId > 0)
            {
	            await DocumentProvider.ApproveOpenDocumentRequests(
		            Component.InstanceProperties.CustomerId,
		            currentDocument?.ApplicationName,
		            currentDocument?.UploadedFileName,
		            currentDocument?.UploadedDate,
		            ExternalDocumentType.IdBackPhoto);
            }

            await UpdateDocuments();
        }

        private async Task UpdateDocuments()
        {
            if (Component.InstanceProperties is null)
            { return; }

            var documents = await DocumentProvider.GetDocuments(Component.InstanceProperties.CustomerId, ObjectMaster.Customer, ExternalDocumentType.IdBackPhoto);
            // The pattern requires ApprovedId to be non-null and positive. The state match is an
            // exact, case-sensitive comparison with "saved", and the first match in the provider's
            // returned order wins.
            var verifiedDocument = documents
                .Where(doc => doc.ApprovedId is not null and > 0 && doc.DocumentState == "saved")
                .FirstOrDefault();
            previousDocument = verifiedDocument;
            currentDocument = await DocumentProvider.GetCustomerRequestedDocument(Component.InstanceProperties.CustomerId, ExternalDocumentType.IdBackPhoto);

            // Example: after an upload with IBV, BankCall and DocUpload all false, DocUpload
            // becomes true. If BankCall were already true, nothing changes. On the initial load
            // the check is skipped.
            if (!initialLoad && !Component.IBV && !Component.BankCall && !Component.DocUpload)
            {
                ToggleDocUpload();
            }

            // Not reached on the early return above, so initialLoad stays true while
            // InstanceProperties is null.
            initialLoad = false;
        }

        /// <summary>
        /// Wraps the step content in StepUI, passing Enabled, the step as IWorkflowStep and the
        /// context. The body goes in as the ChildContent fragment built by BuildStepContent.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<StepUI>(0);
            builder.AddComponentParameter(1, "Enabled", Enabled);
            builder.AddComponentParameter(2, "WorkflowStep", (IWorkflowStep)Component);
            builder.AddComponentParameter(3, "WorkflowContext", WorkflowContext);
            builder.AddAttribute(4, "ChildContent", new RenderFragment(BuildStepContent));
            builder.CloseComponent();
        }

        /// <summary>
        /// Sequence numbers run from 5 to 89 here. BuildMethodButtons takes 15 to 36 in the gap
        /// after 14. When editing, keep each number constant and increasing within its fragment so
        /// Blazor's diffing matches elements between renders.
        /// </summary>
        private void BuildStepContent(RenderTreeBuilder builder)
        {
            builder.OpenElement(5, "div");
            builder.AddAttribute(6, "class", "workflow-step");

            builder.OpenElement(7, "div");
            builder.AddAttribute(8, "class", "step-block");
            builder.OpenElement(9, "label");
            builder.AddContent(10, ZenlariaLocalizer["workflow_step_bank_verification_bank_verification_method"].Value);
            builder.CloseElement();
            builder.AddMarkupContent(11, "\r\n            ");
            builder.OpenComponent<TelerikButtonGroup>(12);
            builder.AddComponentParameter(13, "Enabled", Enabled);
            builder.AddAttribute(14, "ChildContent", new RenderFragment(BuildMethodButtons));
            builder.CloseComponent();
            builder.CloseElement();
            builder.AddMarkupContent(37, "\r\n\r\n        ");

            builder.OpenElement(38, "div");
            builder.AddAttribute(39, "class", "step-block");
            builder.OpenElement(40, "label");
            builder.AddContent(41, ZenlariaLocalizer["generic_previous_document_label"].Value);
            builder.CloseElement();
            // Shows a link to the approved document that opens in a new tab, or the localized N/A
            // label when none was found.
            if (previousDocument is not null)
            {
                builder.OpenElement(42, "a");
                builder.AddAttribute(43, "href", previousDocument.Url);
                builder.AddAttribute(44, "target", "_blank");
                builder.AddContent(45, previousDocument.DocumentFilename);
                builder.CloseElement();
            }
            else
            {
                builder.OpenElement(46, "label");
                builder.AddContent(47, ZenlariaLocalizer["generic_na"].Value);
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.AddMarkupContent(48, "\r\n\r\n        ");

            builder.OpenElement(49, "div");
            builder.AddAttribute(50, "class", "step-block");
            builder.OpenElement(51, "label");
            builder.AddContent(52, ZenlariaLocalizer["generic_current_document_label"].Value);
            builder.CloseElement();
            // A link appears only when the request has a non-blank URL and its status is Received.
            // A request with a URL but another status still shows N/A.
            if (!string.IsNullOrWhiteSpace(currentDocument?.Url) && currentDocument?.Status == CustomerRequestedDocumentStatus.Received)
            {
                builder.OpenElement(53, "a");
                builder.AddAttribute(54, "href", currentDocument.Url);
                builder.AddAttribute(55, "target", "_blank");
                builder.AddContent(56, currentDocument.UploadedFileName);
                builder.CloseElement();
            }
            else
            {
                builder.OpenElement(57, "label");
                builder.AddContent(58, ZenlariaLocalizer["generic_na"].Value);
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.AddMarkupContent(59, "\r\n\r\n        ");

            builder.OpenElement(60, "div");
            builder.AddAttribute(61, "class", "step-block");
            builder.OpenElement(62, "label");
            builder.AddContent(63, ZenlariaLocalizer["generic_upload_document_label"].Value);
            builder.CloseElement();
            builder.AddMarkupContent(64, "\r\n            ");
            // Uploads are filed against the customer record as IdBackPhoto with status Received.
            // RecordId falls back to 0 when instance properties are missing, and RequestId is null
            // when there is no open request. A request is created on load only while the step is
            // enabled. OnUpload reloads the documents so both links refresh.
            builder.OpenComponent<ExternalDocumentUpload>(65);
            builder.AddComponentParameter(66, "HideUploadedFileList", true);
            builder.AddComponentParameter(67, "RecordId", Component.InstanceProperties?.CustomerId ?? 0u);
            builder.AddComponentParameter(68, "RequestId", currentDocument?.CustomerRequestedDocumentId);
            builder.AddComponentParameter(69, "RecordType", ObjectMaster.Customer);
            builder.AddComponentParameter(70, "DocumentType", ExternalDocumentType.IdBackPhoto);
            builder.AddComponentParameter(71, "RequestStatus", (CustomerRequestedDocumentStatus?)CustomerRequestedDocumentStatus.Received);
            builder.AddComponentParameter(72, "WorkflowContext", WorkflowContext);
            builder.AddComponentParameter(73, "CreateCustomerRequestOnLoad", Enabled);
            builder.AddComponentParameter(74, "OnUpload", EventCallback.Factory.Create(this, UpdateDocuments));
            builder.CloseComponent();
            builder.CloseElement();
            builder.AddMarkupContent(75, "\r\n\r\n        ");

            builder.OpenElement(76, "div");
            builder.AddAttribute(77, "class", "step-block");
            // The current answer is bound from DocumentVerified. Changes go through
            // UpdateDocumentVerification, which may approve requests before reloading.
            builder.OpenComponent<YesNoButtonGroup>(78);
            builder.AddComponentParameter(79, "Value", Component?.DocumentVerified);
            builder.AddComponentParameter(80, "Enabled", Enabled);
            builder.AddComponentParameter(81, "ButtonOptions", (YesNoButtonGroupOption?)YesNoButtonGroupOption.YesNo);
            builder.AddComponentParameter(82, "DisplayTextToken", "workflow_steps_bank_verification_document_verified");
            builder.AddComponentParameter(83, "ValueChanged", EventCallback.Factory.Create<YesNoType?>(this, UpdateDocumentVerification));
            builder.CloseComponent();
            builder.CloseElement();
            builder.AddMarkupContent(84, "\r\n        ");

            builder.OpenElement(85, "div");
            builder.AddAttribute(86, "class", "step-block");
            builder.AddMarkupContent(87, "<label></label>\r\n            ");
            builder.OpenElement(88, "p");
            builder.AddContent(89, ZenlariaLocalizer["workflow_steps_bank_verification_document_verified_infotext"].Value);
            builder.CloseElement();
            builder.CloseElement();

            builder.CloseElement();
        }

        /// <summary>
        /// The bank call and document upload buttons are enabled only while IBV is not selected.
        /// Each button toggles its flag on click and also sets it through SelectedChanged.
        /// </summary>
        private void BuildMethodButtons(RenderTreeBuilder builder)
        {
            builder.OpenComponent<ButtonGroupToggleButton>(15);
            builder.AddComponentParameter(16, "Enabled", !Component.IBV);
            builder.AddComponentParameter(17, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, ToggleBankCall));
            builder.AddComponentParameter(18, "Selected", Component.BankCall);
            builder.AddComponentParameter(19, "SelectedChanged", EventCallback.Factory.Create<bool>(this, (bool value) => { Component.BankCall = value; }));
            builder.AddAttribute(20, "ChildContent", new RenderFragment(content => content.AddContent(21, ZenlariaLocalizer["workflow_step_bank_verification_bank_call"].Value)));
            builder.CloseComponent();
            builder.AddMarkupContent(22, "\r\n                ");

            builder.OpenComponent<ButtonGroupToggleButton>(23);
            builder.AddComponentParameter(24, "Enabled", !Component.IBV);
            builder.AddComponentParameter(25, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, ToggleDocUpload));
            builder.AddComponentParameter(26, "Selected", Component.DocUpload);
            builder.AddComponentParameter(27, "SelectedChanged", EventCallback.Factory.Create<bool>(this, (bool value) => { Component.DocUpload = value; }));
            builder.AddAttribute(28, "ChildContent", new RenderFragment(content => content.AddContent(29, ZenlariaLocalizer["workflow_step_bank_verification_doc_uploaded"].Value)));
            builder.CloseComponent();

            // The IBV button is rendered only when IBV is configured. Its Enabled parameter
            // mirrors IBV, so it is enabled only while IBV is already selected.
            if (Component.IBVConfigured)
            {
                builder.OpenComponent<ButtonGroupToggleButton>(30);
                builder.AddComponentParameter(31, "Enabled", Component.IBV);
                builder.AddComponentParameter(32, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, ToggleIBV));
                builder.AddComponentParameter(33, "Selected", Component.IBV);
                builder.AddComponentParameter(34, "SelectedChanged", EventCallback.Factory.Create<bool>(this, (bool value) => { Component.IBV = value; }));
                builder.AddAttribute(35, "ChildContent", new RenderFragment(content => content.AddContent(36, "IBV")));
                builder.CloseComponent();
            }
        }
    }
}
