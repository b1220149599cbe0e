/*
 * Renders a Blazor workflow step for checking a customer's MLA search result. It shows the
 * automatic verification outcome, the last approved document, the currently requested document, an
 * upload control and a yes/no choice. On initialization it loads the previous and current
 * documents through the document provider. A finished upload, or answering Yes, sends the step
 * state to the workflow step provider and then reloads both documents; answering Yes first
 * approves the open document requests. The render tree is built by hand, and each helper wraps its
 * output in a region so that its own sequence numbers start again at zero.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Telerik.Blazor.Components;
using Lang = Zenlaria.App.Components.ResourceFiles.Lang;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Components.Component;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Shared.Api.Models.Document;
using Zenlaria.Lms.Api.Enumeration.Document;

namespace Zenlaria.App.Components.Workflow.Components.Steps;

public class MLAVerificationStepUI : WorkflowComponentUIBase<Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components.MLAVerificationStep>
{
    /// <summary>
    /// Added as a bare attribute to each rendered label, link and wrapper div so that this
    /// component's scoped style rules match those elements.
    /// </summary>
    private const string CssScope = "b-nimj39hi72";

    private CustomerRequestedDocumentResponseModel? CurrentDocument { get; set; }
    private ExternalDocument? PreviousDocument { get; set; }

    /// <summary>
    /// Maps the string value of MlaVerification to a localization key: "True" and "False" give the
    /// verified and not-verified keys, and any other value, including null, gives the manual key.
    /// </summary>
    private string VerificationResultToken
    {
        get
        {
            return Component.MlaVerification switch
            {
                "True" => "workflow_steps_mlaverification_verified_true",
                "False" => "workflow_steps_mlaverification_verified_false",
                _ => "workflow_steps_mlaverification_verified_manual"
            };
        }
    }

    [Inject]
    private IDocumentProvider DocumentProvider { get; set; }

    [Inject]
    private Services.IProcessEventService ProcessEventService { get; set; }

    [Inject]
    private IStringLocalizer<Lang> ZenlariaLocalizer { get; set; }

    [Inject]
    private IStringLocalizer<Lang> Lang { get; set; }

    [Inject]
    private NavigationManager navigationManager { get; set; }

    protected override async Task OnInitializedAsync()
    {
        await base.OnInitializedAsync();

        await LoadData();
    }

    /// <summary>
    /// Does nothing when InstanceProperties is null. In that case both documents stay unset, and
    /// the value cells render "N/A".
    /// </summary>
    private async Task LoadData()
    {
        if (Component.InstanceProperties != null)
        {
            var docs = await DocumentProvider.GetDocuments(
                Component.InstanceProperties.CustomerId,
                ObjectMaster.Customer,
                ExternalDocumentType.MLASearchResult,
                CancellationToken.None);

            // Takes the first returned document that has a positive ApprovedId and the state
            // "saved", in the order the provider returns them. With no match, PreviousDocument
            // becomes null.
            PreviousDocument = docs
                .Where(doc => doc.ApprovedId != null && doc.ApprovedId > 0 && doc.DocumentState == "saved")
                .FirstOrDefault();

            // Get new open document 
            CurrentDocument = await DocumentProvider.GetCustomerRequestedDocument(Component.InstanceProperties.CustomerId, ExternalDocumentType.MLASearchResult, CancellationToken.None);

            initialLoad = false;
        }
    }

    /// <summary>
    /// Used as the upload callback and after an approval. The step state is pushed first, then the
    /// documents are reloaded so the grid shows the new files.
    /// </summary>
    private async Task UpdateDocuments()
    {
        UpdateStepAsync();

        await LoadData();
    }


    /// <summary>
    /// The new value is stored on Component before anything else, so the step update that follows
    /// sends the current choice.
    /// </summary>
    private async Task UpdateVerificationStatus(YesNoType? value)
    {
        Component.VerificationStatus = value;

        // Approval runs only for Yes with a known customer id. No, a cleared value, or a missing
        // customer id only sends the step state.
        if (Component.VerificationStatus == YesNoType.Yes && 
            Component.InstanceProperties?.CustomerId != null)
        {
            // The file name, application name and upload date come from CurrentDocument and are
            // passed as null when no current document was loaded.
            await DocumentProvider.ApproveOpenDocumentRequests(
                Component.InstanceProperties.CustomerId, 
                CurrentDocument?.ApplicationName,
                CurrentDocument?.UploadedFileName,
                CurrentDocument?.UploadedDate,
                ExternalDocumentType.MLASearchResult,
                CancellationToken.None);

            // Reloading after approval lets the approved upload be picked up as PreviousDocument
            // when it meets the saved-and-approved filter.
            await UpdateDocuments();
        }
        else
        {
            UpdateStepAsync();
        }
    }


    private bool initialLoad = true;

    /// <summary>
    /// Runs synchronously and returns nothing. It calls the step provider only when the context,
    /// component, instance properties and workflow id are all present, and otherwise silently does
    /// nothing.
    /// </summary>
    private void UpdateStepAsync() 
    {
        if (WorkflowContext != null && Component != null && Component.InstanceProperties != null)
        {
            var workflowId = Component.InstanceProperties.WorkflowId;

            if (workflowId != null)
            {
                WorkflowContext.WorkflowStepProvider.UpdateMLAVerificationStep(Component, ProcessEventService);
            }
        }
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // With no step component, nothing at all is rendered, not even the StepUI frame.
        if (Component == null)
        {
            return;
        }

        builder.OpenComponent<StepUI>(0);
        builder.AddComponentParameter(1, "Enabled", Enabled);
        builder.AddComponentParameter(2, "WorkflowStep", Component);
        builder.AddComponentParameter(3, "WorkflowContext", WorkflowContext);
        // Each nested RenderFragment gets its own builder frame, so sequence numbers inside it
        // start again at 0.
        builder.AddAttribute(4, "ChildContent", (RenderFragment)(stepContent =>
        {
            stepContent.OpenComponent<TelerikGridLayout>(0);
            stepContent.AddComponentParameter(1, "ColumnSpacing", "1rem");
            stepContent.AddComponentParameter(2, "RowSpacing", "1rem");
            // Two columns in a 2:1 ratio: labels go in the wider left column and values in the
            // right.
            stepContent.AddAttribute(3, "GridLayoutColumns", (RenderFragment)(columns =>
            {
                columns.OpenComponent<GridLayoutColumn>(0);
                columns.AddComponentParameter(1, "Width", "2fr");
                columns.CloseComponent();
                columns.OpenComponent<GridLayoutColumn>(2);
                columns.AddComponentParameter(3, "Width", "1fr");
                columns.CloseComponent();
            }));
            stepContent.AddAttribute(4, "GridLayoutRows", (RenderFragment)(rows =>
            {
                rows.OpenComponent<GridLayoutRow>(0);
                rows.AddComponentParameter(1, "Height", "1rem");
                rows.CloseComponent();
                rows.OpenComponent<GridLayoutRow>(2);
                rows.AddComponentParameter(3, "Height", "1rem");
                rows.CloseComponent();
            }));
            stepContent.AddAttribute(5, "GridLayoutItems", (RenderFragment)BuildGridItems);
            stepContent.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Adds ten items in label/value pairs on rows 1 to 5. The sequence numbers 0–9 are unique, and
    /// each item's inner numbering is isolated by the region opened in AddGridItem.
    /// </summary>
    private void BuildGridItems(RenderTreeBuilder items)
    {
        AddGridItem(items, 0, 1, null, content =>
            AddLabel(content, 0, Lang["workflow_steps_mlaverification_mla_verified"]));

        AddGridItem(items, 1, 1, "value-right", content =>
            AddLabel(content, 0, ZenlariaLocalizer[VerificationResultToken], "value-right"));

        AddGridItem(items, 2, 2, null, content =>
            AddLabel(content, 0, Lang["workflow_steps_mlaverification_previous_upload"]));

        AddGridItem(items, 3, 2, "value-right", content =>
        {
            // Links to the previously approved file when one was found, otherwise shows the "N/A"
            // text.
            if (PreviousDocument != null)
            {
                AddLink(content, 0, PreviousDocument.Url, PreviousDocument.DocumentFilename);
            }
            else
            {
                AddLabel(content, 1, Lang["generic_na"], "value-right");
            }
        });

        AddGridItem(items, 4, 3, null, content =>
            AddLabel(content, 0, Lang["workflow_steps_mlaverification_current_upload"]));

        AddGridItem(items, 5, 3, "value-right", RenderCurrentDocument);

        AddGridItem(items, 6, 4, null, content =>
            AddLabel(content, 0, Lang["workflow_steps_mlaverification_new_upload"]));

        AddGridItem(items, 7, 4, null, content =>
        {
            AddLabel(content, 0, Lang["generic_upload_document_label"]);
            content.OpenComponent<ExternalDocumentUpload>(1);
            content.AddComponentParameter(2, "HideUploadedFileList", true);
            // Falls back to record id 0 when no customer id is known. RequestId is null when no
            // current requested document exists.
            content.AddComponentParameter(3, "RecordId", Component.InstanceProperties?.CustomerId ?? 0u);
            content.AddComponentParameter(4, "RequestId", CurrentDocument?.CustomerRequestedDocumentId);
            content.AddComponentParameter(5, "RecordType", ObjectMaster.Customer);
            content.AddComponentParameter(6, "DocumentType", ExternalDocumentType.MLASearchResult);
            content.AddComponentParameter(7, "RequestStatus", (CustomerRequestedDocumentStatus?)CustomerRequestedDocumentStatus.Received);
            content.AddComponentParameter(8, "WorkflowContext", WorkflowContext);
            // The upload control is asked to create a customer request on load only while this
            // step is enabled.
            content.AddComponentParameter(9, "CreateCustomerRequestOnLoad", Enabled);
            content.AddComponentParameter(10, "OnUpload", EventCallback.Factory.Create(this, UpdateDocuments));
            content.CloseComponent();
        });

        AddGridItem(items, 8, 5, null, content =>
            AddLabel(content, 0, Lang["workflow_steps_mlaverification__verified"]));

        AddGridItem(items, 9, 5, null, content =>
        {
            content.OpenElement(0, "div");
            content.AddAttribute(1, "class", "value-right");
            content.AddAttribute(2, CssScope);
            content.OpenComponent<YesNoButtonGroup>(3);
            content.AddComponentParameter(4, "Value", Component?.VerificationStatus);
            // The buttons are disabled only when the automatic result is exactly "False". "True",
            // a manual result or null keep them usable.
            content.AddComponentParameter(5, "Enabled", Component?.MlaVerification != "False");
            content.AddComponentParameter(6, "ButtonOptions", (YesNoButtonGroupOption?)YesNoButtonGroupOption.YesNo);
            content.AddComponentParameter(7, "DisplayTextToken", "workflow_steps_mlaverification__verified");
            content.AddComponentParameter(8, "ValueChanged", EventCallback.Factory.Create<YesNoType?>(this, UpdateVerificationStatus));
            content.CloseComponent();
            content.CloseElement();
        });
    }

    /// <summary>
    /// Shows a link only when the current document has a non-blank URL and the status Received. For
    /// example, a Received document with an empty URL still shows "N/A".
    /// </summary>
    private void RenderCurrentDocument(RenderTreeBuilder content)
    {
        if (!string.IsNullOrWhiteSpace(CurrentDocument?.Url) &&
            CurrentDocument?.Status == CustomerRequestedDocumentStatus.Received)
        {
            AddLink(content, 0, CurrentDocument.Url, CurrentDocument.UploadedFileName);
            return;
        }

        // Uses sequence 1 rather than 0 so that the label and link branches never share a sequence
        // number.
        AddLabel(content, 1, Lang["generic_na"], "value-right");
    }

    /// <summary>
    /// OpenRegion gives the item its own sequence space, so the fixed inner numbers 0–3 cannot
    /// clash with the caller's. Class is left unset when cssClass is null, so the item keeps its
    /// default styling.
    /// </summary>
    private static void AddGridItem(RenderTreeBuilder builder, int sequence, int row, string? cssClass, RenderFragment content)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<GridLayoutItem>(0);
        builder.AddComponentParameter(1, "Row", (int?)row);
        if (cssClass != null)
        {
            builder.AddComponentParameter(2, "Class", cssClass);
        }
        builder.AddAttribute(3, "ChildContent", content);
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// The class attribute is written only when a value is given, while the scope attribute is
    /// always added so the scoped styles still apply.
    /// </summary>
    private static void AddLabel(RenderTreeBuilder builder, int sequence, string text, string? cssClass = null)
    {
        builder.OpenRegion(sequence);
        builder.OpenElement(0, "label");
        if (cssClass != null)
        {
            builder.AddAttribute(1, "class", cssClass);
        }
        builder.AddAttribute(2, CssScope);
        builder.AddContent(3, text);
        builder.CloseElement();
        builder.CloseRegion();
    }

    /// <summary>
    /// Opens the document in a new browser tab and always uses right-aligned styling. A null url or
    /// text is passed through unchanged to the attribute and content.
    /// </summary>
    private static void AddLink(RenderTreeBuilder builder, int sequence, string? url, string? text)
    {
        builder.OpenRegion(sequence);
        builder.OpenElement(0, "a");
        builder.AddAttribute(1, "class", "value-right");
        builder.AddAttribute(2, "href", url);
        builder.AddAttribute(3, "target", "_blank");
        builder.AddAttribute(4, CssScope);
        builder.AddContent(5, text);
        builder.CloseElement();
        builder.CloseRegion();
    }
}
