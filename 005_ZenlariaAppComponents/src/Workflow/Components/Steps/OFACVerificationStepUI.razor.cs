/*
 * Code-behind for a Blazor workflow step that shows a customer's OFAC verification result, the
 * customer's approved OFAC document and any open OFAC document request. It lets the user set
 * manual verification or whitelist the customer. On initialization it subscribes to the
 * component's save event and loads documents through the document provider. User actions change
 * the step component, refresh the workflow and reload documents. Saves go through the workflow
 * step provider.
 */
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Providers;
using Zenlaria.Shared.Api.Models.Document;
using Microsoft.Extensions.Localization;
using Telerik.Blazor.Components;
using Microsoft.AspNetCore.Components;
using Zenlaria.App.Components.Services;
using Microsoft.AspNetCore.Components.Web;
using Zenlaria.App.Components.Ofac;

namespace Zenlaria.App.Components.Workflow.Components.Steps;

public partial class OFACVerificationStepUI : WorkflowComponentUIBase<OFACVerificationStep>
{
    /// <summary>
    /// Becomes false only once LoadData runs with instance properties present, so it stays true
    /// whenever InstanceProperties is null.
    /// </summary>
    private bool initialLoad = true;

    [Inject] private IStringLocalizer<Lang> Lang { get; set; } = default!;
    [Inject] private NavigationManager navigationManager { get; set; } = default!;

    private TelerikFileSelect FileSelect { get; set; } = new TelerikFileSelect();

    [Inject] private IProcessEventService ProcessEventService { get; set; }

    private CustomerRequestedDocumentResponseModel CurrentDocument { get; set; }

    private ExternalDocument PreviousDocument { get; set; }

    [Inject] private IDocumentProvider DocumentProvider { get; set; }

    [Inject] private IStringLocalizer<Lang> ZenlariaLocalizer { get; set; }

    private string VerificationResultToken
    {
        get
        {
            // Only the exact strings "True" and "False" match; null, empty or differently cased
            // values all select the manual key.
            return Component.OfacVerification switch
            {
                "True" => "workflow_steps_ofacverification_verified_true",
                "False" => "workflow_steps_ofacverification_verified_false",
                _ => "workflow_steps_ofacverification_verified_manual"
            };
        }
    }

    private bool OfacWhitelistVisible { get; set; }

    protected override async Task OnInitializedAsync()
    {
        // The handler is attached before the base initialization and data load run.
        Component.SaveComponent += OnSaveComponent;
        await base.OnInitializedAsync();
        await LoadData();
    }

    /// <summary>
    /// Returns 0 when either the component or its instance properties are null.
    /// </summary>
    private uint GetCustomerId()
    {
        uint id = 0;
        if (Component != null && Component.InstanceProperties != null)
        {
            id = Component.InstanceProperties.CustomerId;
        }
        return id;
    }

    private void OnSaveComponent(object? sender, EventArgs args)
    {
        WorkflowContext.WorkflowStepProvider.UpdateOFACStepProperties(Component, ProcessEventService);
    }

    private async Task LoadData()
    {
        if (Component.InstanceProperties != null)
        {
            var allDocs =
                await DocumentProvider.GetDocuments(Component.InstanceProperties.CustomerId, ObjectMaster.Customer,
                    ExternalDocumentType.OfacVerification, default);

            // Takes the first document, in provider order, with a positive approved id and a state
            // of exactly "saved"; the result is null if none qualifies.
            var previousDocument = allDocs
                .Where(doc => doc.ApprovedId != null && doc.ApprovedId > 0 && doc.DocumentState == "saved")
                .FirstOrDefault();

            PreviousDocument = previousDocument;
            CurrentDocument = await DocumentProvider.GetCustomerRequestedDocument(
                Component.InstanceProperties.CustomerId, ExternalDocumentType.OfacVerification, CancellationToken.None);

            initialLoad = false;
        }
    }

    private async Task UpdateStepAsync()
    {
        // The workflow is refreshed only when a workflow id exists, but documents are reloaded
        // either way.
        if (WorkflowContext != null && Component?.InstanceProperties?.WorkflowId != null)
        {
            WorkflowContext.RefreshWorkflow();
        }

        await LoadData();
    }

    private async Task UpdateDocuments()
    {
        // UpdateStepAsync already ends with LoadData, so documents are fetched twice per call.
        await UpdateStepAsync();
        await LoadData();
    }

    private async Task UpdateManualVerified(YesNoType value)
    {
        Component.OfacManualVerification = value;

        // Only Yes approves open requests; when CurrentDocument is null, null name and date values
        // are passed.
        if (value == YesNoType.Yes && Component.InstanceProperties?.CustomerId != null)
        {
            await DocumentProvider.ApproveOpenDocumentRequests(
                Component.InstanceProperties.CustomerId,
                CurrentDocument?.ApplicationName,
                CurrentDocument?.UploadedFileName,
                CurrentDocument?.UploadedDate,
                ExternalDocumentType.OfacVerification,
                CancellationToken.None);
        }

        await UpdateDocuments();
    }

    private void OpenOfacWhitelist()
    {
        OfacWhitelistVisible = true;
    }

    private async Task OnWhitelisted(bool isWhitelisted)
    {
        Component.IsWhitelisted = isWhitelisted;
        // A false result is stored, but the whitelist dialog stays open and nothing is saved or
        // refreshed.
        if (isWhitelisted)
        {
            OfacWhitelistVisible = false;
            WorkflowContext.WorkflowStepProvider.UpdateOFACStepProperties(Component, ProcessEventService);
            await UpdateStepAsync();
        }
    }
}
