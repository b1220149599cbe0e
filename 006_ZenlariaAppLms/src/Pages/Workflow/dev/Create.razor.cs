/*
 * Renders a development page for starting a workflow by hand. On first load it lists
 * controller-type workflow components as filter options, with an "All" entry first. It then loads
 * the workflow definitions for the chosen filter, sorted by name. On a valid form submit it builds
 * a create request from the chosen definition and any customer, loan and application IDs, and
 * sends it through the workflow provider. The page keeps shared state between steps:
 * selectedControllerType and previousControllerType decide whether definitions are fetched again,
 * isInitialDataLoadComplete is cleared while a fetch runs, and ValidSubmit and exception hold the
 * outcome of the last submit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.Extensions.Localization;
using Telerik.Blazor;
using Telerik.Blazor.Components;
using Telerik.DataSource;
using Telerik.DataSource.Extensions;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Zenlaria.Shared.Api.Models.ResourceFiles;
using Zenlaria.Shared.Api.Models.Workflow;
using Zenlaria.Shared.Workflow.Models;
using WorkflowAttachmentType = Zenlaria.Lms.Api.Enumeration.Workflow.WorkflowAttachmentType;

namespace Zenlaria.App.Lms.Pages.Workflow.dev
{
    [Route("/workflow/dev/create")]
    public partial class Create : ComponentBase
    {
        [CascadingParameter]
        public Shared.MainLayout Layout { get; set; }

        [Inject]
        private Zenlaria.App.Components.Providers.IWorkflowDefinitionProvider WorkflowDefinitionProvider { get; set; }

        [Inject]
        private Zenlaria.App.Components.Providers.IWorkflowProvider WorkflowProvider { get; set; }

        [Inject] 
        private IStringLocalizer<Lang> Localizer { get; set; } = null!;

        private Exception exception;
        private bool isInitialDataLoadComplete;

        /// <summary>
        /// The layout is flagged as a Blazor page before loading, and its loader is cleared only
        /// after LoadData finishes, so the loader stays up while definitions are fetched. If
        /// LoadData throws, ClearLoader is not reached.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            Layout.IsBlazorPage = true;
            await LoadData();

            await base.OnInitializedAsync();
            Layout.ClearLoader();
        }

        private async Task LoadData()
        {
            // Selectable workflow types
            var controllers = WorkflowConfiguration.GetComponentConfigurationInformation()
                .Where(x => x.WorkflowComponentType == WorkflowComponentType.Controller).ToList();

            // Clearing first means a repeated call rebuilds the options instead of appending
            // duplicates.
            SelectableControllerInformation.Clear();
            // The "All" entry has an empty key, and that empty string is what LoadDefinitions
            // passes to the provider as the controller filter.
            SelectableControllerInformation.Add(new KeyValuePair<string, string>(string.Empty, "All"));
            SelectableControllerInformation.AddRange(controllers.Select(x => new KeyValuePair<string, string>(x.ComponentTitle, Localizer[x.ComponentTitle])));

            // This is always true here, because the "All" entry was just added, so the default
            // selection is the empty key.
            if (SelectableControllerInformation.Any())
            {
                selectedControllerType = SelectableControllerInformation.First().Key;
            }

            // The firstLoad flag forces the fetch, since previousControllerType and
            // selectedControllerType both start as empty strings and would otherwise compare
            // equal.
            await LoadDefinitions(true);
            
            isInitialDataLoadComplete = true;
        }
        
        public class DefinitionModel
        {
            public uint Value { get; set; }
            public string Text { get; set; } = string.Empty;
        }

        private string selectedControllerType = string.Empty;
        private string previousControllerType = string.Empty;
        
        private List<KeyValuePair<string, string>> SelectableControllerInformation { get; set; } = new List<KeyValuePair<string, string>>();
        
        /// <summary>
        /// Fires when the filter changes. LoadDefinitions skips the fetch if the selection equals
        /// the one last loaded.
        /// </summary>
        private async Task OnControllerChanged() => await LoadDefinitions();

        private async Task LoadDefinitions(bool firstLoad = false)
        {
            // Example: if the previous value is "" and "" is selected again, nothing is fetched
            // unless firstLoad is set. Changing to any other title fetches the list and records
            // that title.
            if (previousControllerType != selectedControllerType || firstLoad)
            {
                isInitialDataLoadComplete = false;
                previousControllerType = selectedControllerType;
                
                var definitions = (await WorkflowDefinitionProvider.GetDefinitionList(false, selectedControllerType)).OrderBy(definition => definition.WorkflowDefinitionName);
                
                if (definitions != null)
                {
                    Definitions = definitions.Select(d => new DefinitionModel { Text = d.WorkflowDefinitionName, Value = d.WorkflowDefinitionId });
                }
                else
                {
                    Definitions = new List<DefinitionModel>();
                }

                isInitialDataLoadComplete = true;
            }
        }
        
        private IEnumerable<DefinitionModel> Definitions { get; set; }

        private bool ValidSubmit { get; set; }

        /// <summary>
        /// This is the form model. Each ID list starts with a single 0 entry, and HandleValidSubmit
        /// drops zero IDs, so an unfilled row adds no attachment. The Primary...Idx fields index
        /// into the full lists, zeros included.
        /// </summary>
        public class WorkflowCreationParameters
        {
            public uint DefinitionId { get; set; }
            public List<uint> CustomerIds { get; set; } = new List<uint> { 0 };
            public int PrimaryCustomerIdx { get; set; }
            public List<uint> LoanIds { get; set; } = new List<uint> { 0 };
            public int PrimaryLoanIdx { get; set; }
            public uint ApplicationId { get; set; }
        }
        
        private WorkflowCreationParameters CreationParameters { get; set; } = new();

        private async Task HandleValidSubmit()
        {
            try
            {
                // A status ID is set only when an application ID is entered, and then it is
                // ApplicationPending. Otherwise it stays null.
                var createWorkflowRequest = new CreateWorkflowRequest
                {
                    WorkflowDefinitionId = CreationParameters.DefinitionId,
                    WorkflowStatusId = CreationParameters.ApplicationId == 0 ? null : WorkflowStatus.LoanFundingStatuses.ApplicationPending.StatusId
                };
                var attachments = new List<WorkflowAttachmentPoint>();
                // The primary flag is taken from the position in the full list (the chosen radio
                // button) before zero entries are dropped; idx then counts only non-zero IDs.
                // Example: CustomerIds {0, 5, 7} with primary at index 2 gives 5 → 1, 7 → 0.
                attachments.AddRange(CreationParameters
                    .CustomerIds
                    .Select((id, idx) => (id, primary: idx == CreationParameters.PrimaryCustomerIdx))
                    .Where(x => x.id != 0)
                    .Select((x, idx) => new WorkflowAttachmentPoint(WorkflowAttachmentType.CustomerId, x.id, (uint)(x.primary ? 0 : (idx + 1)))
                    ));
                // Loan IDs follow the same ordering rule as customers and are attached as
                // transaction header IDs.
                attachments.AddRange(CreationParameters
                    .LoanIds
                    .Select((id, idx) => (id, primary: idx == CreationParameters.PrimaryLoanIdx))
                    .Where(x => x.id != 0)
                    .Select((x, idx) => new WorkflowAttachmentPoint(WorkflowAttachmentType.TransactionHeaderId, x.id, (uint)(x.primary ? 0 : (idx + 1)))
                    ));

                if (CreationParameters.ApplicationId > 0)
                {
                    // The application attachment always gets order 0 and is added only for a
                    // non-zero ID.
                    attachments.Add(new WorkflowAttachmentPoint(WorkflowAttachmentType.LoanApplicationId, CreationParameters.ApplicationId, 0));
                }

                createWorkflowRequest.Attachments = attachments;

                await WorkflowProvider.AddWorkflow(createWorkflowRequest);

                // These are set only after AddWorkflow returns without throwing, so a failed call
                // keeps the previous ValidSubmit value and records the new exception.
                ValidSubmit = true;
                exception = null;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                // A refused request (400) carries the API's reason in its body, which Flurl leaves out of its message.
                exception = ex is Flurl.Http.FlurlHttpException { StatusCode: 400 } refused ? new InvalidOperationException(await refused.GetResponseJsonAsync<string>(), ex) : ex;
            }
        }

        /// <summary>
        /// An invalid form clears ValidSubmit but leaves any exception from an earlier submit in
        /// place.
        /// </summary>
        private void HandleInvalidSubmit() => ValidSubmit = false;
    }
}
