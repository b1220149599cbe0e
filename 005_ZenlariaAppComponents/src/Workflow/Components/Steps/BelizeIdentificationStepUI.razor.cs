/*
 * Renders and drives a Belize identification workflow step. The first time parameters arrive with
 * a workflow context, it subscribes to the step's save event and asks the workflow provider for a
 * register verification if no result is stored yet. It then loads the customer's identification
 * documents and keeps the last one. The render tree wraps everything in StepUI and shows the
 * verification result, the verification method, a link to the latest document and an upload
 * control whose OnUpload reloads the documents. It ends with three toggle buttons that keep Yes,
 * No and N/A exclusive. Saving forwards the step to UpdateBelizeIdentificationStep.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using System;
using System.Linq;
using System.Threading.Tasks;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.Component;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;
using Zenlaria.Shared.Api.Models.Document;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.App.Components.Workflow.Components.Steps;

public class BelizeIdentificationStepUI : WorkflowComponentUIBase<BelizeIdentificationStep>
{
	[Inject] private Microsoft.Extensions.Localization.IStringLocalizer<Lang> ZenlariaLocalizer { get; set; }
    [Inject] private IWorkflowStepProvider WorkflowProvider { get; set; }
    [Inject] private INoteProvider NoteProvider { get; set; } = null!;
    [Inject] private IDocumentProvider DocumentProvider { get; set; } = null!;
    [Inject] private Services.IProcessEventService ProcessEventService { get; set; } = null!;

    /// <summary>
    /// Guards the one-time setup in OnParametersSetAsync; it is cleared only once WorkflowContext
    /// is non-null, so earlier parameter sets leave setup pending.
    /// </summary>
    private bool isInitialLoad = true;

    /// <summary>
    /// Stays null until UpdateDocuments finds a document; the render tree shows the document link
    /// only when this is set.
    /// </summary>
    private Zenlaria.Shared.Api.Models.Document.ExternalDocument? latestDocument;
    private uint customerId;

    protected override async Task OnParametersSetAsync()
    {
        // Later parameter sets, and any set without a context, return here without running setup
        // or the base implementation.
        if (!isInitialLoad || this.WorkflowContext == null)
        {
            return;
        }

        // Cleared before the awaits below, so a parameter set arriving while verification or
        // document loading is pending returns early and does not subscribe or verify a second
        // time.
        isInitialLoad = false;
        // Falls back to 0 when the step has no instance properties.
        customerId = this.Component.InstanceProperties?.CustomerId ?? 0;

        this.Component.SaveComponent += OnSaveComponent;
        // A stored true or false is reused; the provider call runs only while no result is
        // recorded.
        if (this.Component.VerifiedBySSB == null)
        {
            try
            {
                var response = await WorkflowProvider.BelizeVerification(this.Component);
                this.Component.SaveVerification(response, ZenlariaLocalizer);
            }
            catch (Exception e)
            {
                // On any failure the result is reset to null and only the message is written to
                // the console, so the result row renders with an empty value.
                this.Component.VerifiedBySSB = null;
                Console.WriteLine(e.Message);
            }
        }

        // Documents load after verification finishes, and both are awaited before the base
        // implementation runs.
        await UpdateDocuments();

        await base.OnParametersSetAsync();
    }

    private void OnSaveComponent(object sender, EventArgs args)
    {
        WorkflowProvider.UpdateBelizeIdentificationStep(Component, ProcessEventService);
    }

    private async Task UpdateDocuments()
    {
        // Without instance properties there is no customer to query, so latestDocument keeps its
        // current value, which is null on first load.
        if (Component.InstanceProperties == null) return;
        var verificationDocuments = await DocumentProvider.GetDocuments(
            Component.InstanceProperties.CustomerId, ObjectMaster.Customer, ExternalDocumentType.CustomerId);
        // Takes the last document in the order the provider returns them; an empty result gives
        // null and hides the link, e.g. three documents returned means the third is linked.
        this.latestDocument = verificationDocuments.LastOrDefault();
    }

    /// <summary>
    /// Each toggle flips its own flag and clears the other two, so after any toggle at most one of
    /// Yes, No and N/A is true; clicking a selected Yes turns all three off.
    /// </summary>
    private void ToggleDocumentVerifiedYes()
    {
        Component.DocumentVerifiedYes = !Component.DocumentVerifiedYes;
        Component.DocumentVerifiedNo = false;
        Component.DocumentVerifiedNA = false;
    }

    private void ToggleDocumentVerifiedNo()
    {
        Component.DocumentVerifiedYes = false;
        Component.DocumentVerifiedNo = !Component.DocumentVerifiedNo;
        Component.DocumentVerifiedNA = false;
    }

    private void ToggleDocumentVerifiedNA()
    {
        Component.DocumentVerifiedYes = false;
        Component.DocumentVerifiedNo = false;
        Component.DocumentVerifiedNA = !Component.DocumentVerifiedNA;
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Sequence numbers are fixed constants so Blazor's diffing can match elements between
        // renders, including those inside the conditional branches.
        builder.OpenComponent<StepUI>(0);
        builder.AddComponentParameter(1, "Enabled", Enabled);
        builder.AddComponentParameter(2, "WorkflowStep", (IWorkflowStep)Component);
        builder.AddComponentParameter(3, "WorkflowContext", WorkflowContext);
        builder.AddAttribute(4, "ChildContent", (RenderFragment)(content =>
        {
            content.OpenElement(5, "div");
            content.AddAttribute(6, "class", "workflow-step");

            // Government register verification result
            content.OpenElement(7, "div");
            content.AddAttribute(8, "class", "step-block");
            content.OpenElement(9, "div");
            content.AddContent(10, ZenlariaLocalizer["workflow_step_belize_identification_sbb_verified"].Value);
            content.CloseElement();
            content.AddMarkupContent(11, "\r\n            ");
            content.OpenElement(12, "div");
            // With no verification result the inner div is left empty rather than showing a
            // not-verified text.
            if (Component.VerifiedBySSB.HasValue)
            {
                content.AddContent(13, ZenlariaLocalizer[Component.VerifiedBySSB.Value
                    ? "workflow_step_belize_identification_sbb_is_verified"
                    : "workflow_step_belize_identification_sbb_not_verified"].Value);
            }
            content.CloseElement();
            content.CloseElement();
            content.AddMarkupContent(14, "\r\n        ");

            // Verification method
            content.OpenElement(15, "div");
            content.AddAttribute(16, "class", "step-block");
            content.OpenElement(17, "label");
            content.AddContent(18, ZenlariaLocalizer["workflow_step_belize_identification_sbb_verification_method"].Value);
            content.CloseElement();
            content.AddMarkupContent(19, "\r\n            ");
            content.OpenElement(20, "div");
            content.AddContent(21, Component.VerificationMethod);
            content.CloseElement();
            content.CloseElement();
            content.AddMarkupContent(22, "\r\n        ");

            // Latest identification document
            content.OpenElement(23, "div");
            content.AddAttribute(24, "class", "step-block");
            content.OpenElement(25, "div");
            content.AddContent(26, ZenlariaLocalizer["workflow_step_belize_identification_identification_document"].Value);
            content.CloseElement();
            content.AddMarkupContent(27, "\r\n            ");
            content.OpenElement(28, "div");
            // The link opens the document URL in a new browser tab and shows its filename.
            if (latestDocument != null)
            {
                content.OpenElement(29, "a");
                content.AddAttribute(30, "class", "value-right");
                content.AddAttribute(31, "href", latestDocument.Url);
                content.AddAttribute(32, "target", "_blank");
                content.AddContent(33, latestDocument.DocumentFilename);
                content.CloseElement();
            }
            content.CloseElement();
            content.CloseElement();
            content.AddMarkupContent(34, "\r\n        ");

            // Document upload
            content.OpenElement(35, "div");
            content.AddAttribute(36, "class", "step-block");
            content.OpenElement(37, "label");
            content.AddContent(38, ZenlariaLocalizer["workflow_step_belize_identification_upload_document"].Value);
            content.CloseElement();
            content.AddMarkupContent(39, "\r\n            ");
            content.OpenComponent<ExternalDocumentUpload>(40);
            // Uses record id 0 when the step has no instance properties, matching the fallback
            // used for customerId.
            content.AddComponentParameter(41, "RecordId", Component.InstanceProperties?.CustomerId ?? 0u);
            content.AddComponentParameter(42, "RecordType", ObjectMaster.Customer);
            content.AddComponentParameter(43, "DocumentType", ExternalDocumentType.CustomerId);
            content.AddComponentParameter(44, "WorkflowContext", WorkflowContext);
            // The upload control is told to create the customer request on load only when the step
            // itself is enabled.
            content.AddComponentParameter(45, "CreateCustomerRequestOnLoad", Enabled);
            // After an upload the documents are queried again, so the link switches to the newly
            // uploaded file.
            content.AddComponentParameter(46, "OnUpload", EventCallback.Factory.Create(this, UpdateDocuments));
            content.CloseComponent();
            content.CloseElement();
            content.AddMarkupContent(47, "\r\n        ");

            // Manual document verification
            content.OpenElement(48, "div");
            content.AddAttribute(49, "class", "step-block");
            content.OpenElement(50, "label");
            content.AddContent(51, ZenlariaLocalizer["workflow_step_belize_identification_verify_identification_document"].Value);
            content.CloseElement();
            content.AddMarkupContent(52, "\r\n            ");
            content.OpenComponent<TelerikButtonGroup>(53);
            content.AddComponentParameter(54, "Enabled", true);
            content.AddAttribute(55, "ChildContent", (RenderFragment)(buttons =>
            {
                buttons.OpenComponent<ButtonGroupToggleButton>(56);
                // OnClick runs the toggle that clears the other flags, while SelectedChanged
                // writes only this button's own flag.
                buttons.AddComponentParameter(57, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, ToggleDocumentVerifiedYes));
                buttons.AddComponentParameter(58, "Selected", Component.DocumentVerifiedYes);
                buttons.AddComponentParameter(59, "SelectedChanged", EventCallback.Factory.Create<bool>(this, value => { Component.DocumentVerifiedYes = value; }));
                buttons.AddAttribute(60, "ChildContent", (RenderFragment)(text =>
                {
                    text.AddContent(61, ZenlariaLocalizer["generic_yes_capitalized"].Value);
                }));
                buttons.CloseComponent();
                buttons.AddMarkupContent(62, "\r\n                ");

                buttons.OpenComponent<ButtonGroupToggleButton>(63);
                buttons.AddComponentParameter(64, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, ToggleDocumentVerifiedNo));
                buttons.AddComponentParameter(65, "Selected", Component.DocumentVerifiedNo);
                buttons.AddComponentParameter(66, "SelectedChanged", EventCallback.Factory.Create<bool>(this, value => { Component.DocumentVerifiedNo = value; }));
                buttons.AddAttribute(67, "ChildContent", (RenderFragment)(text =>
                {
                    text.AddContent(68, ZenlariaLocalizer["generic_no_capitalized"].Value);
                }));
                buttons.CloseComponent();
                buttons.AddMarkupContent(69, "\r\n                ");

                buttons.OpenComponent<ButtonGroupToggleButton>(70);
                buttons.AddComponentParameter(71, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, ToggleDocumentVerifiedNA));
                buttons.AddComponentParameter(72, "Selected", Component.DocumentVerifiedNA);
                buttons.AddComponentParameter(73, "SelectedChanged", EventCallback.Factory.Create<bool>(this, value => { Component.DocumentVerifiedNA = value; }));
                buttons.AddAttribute(74, "ChildContent", (RenderFragment)(text =>
                {
                    text.AddContent(75, ZenlariaLocalizer["generic_na"].Value);
                }));
                buttons.CloseComponent();
            }));
            content.CloseComponent();
            content.CloseElement();

            content.CloseElement();
        }));
        builder.CloseComponent();
    }
}
