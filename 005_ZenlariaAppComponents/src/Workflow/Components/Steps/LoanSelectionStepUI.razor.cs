/*
 * Shows a customer's loans in a multi-select Telerik grid and records which ones the workflow step
 * uses. Loans are fetched once through the loan provider, but only after the step's customer id is
 * present and non-zero. The step's stored SelectedLoanIds are then matched onto the grid's checked
 * rows. Checking rows only changes a local list; the button copies those ids onto the step, sends
 * a LoansSelected workflow message and saves the step. A LoansSelectionChanged listener,
 * registered at initialization, can replace the stored ids and rebuild the checked rows from the
 * loans already loaded.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using System.Collections.ObjectModel;
using Telerik.Blazor;
using Telerik.Blazor.Components;
using Telerik.DataSource.Extensions;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components.LoanSelectionStep;
using Zenlaria.Shared.Api.Models.Loan;

namespace Zenlaria.App.Components.Workflow.Components.Steps
{
    public class LoanSelectionStepUI : WorkflowComponentUIBase<LoanSelectionStep>
    {

        /// <summary>
        /// The grid's data source. The instance is never replaced: LoadLoans clears and refills it,
        /// so the grid keeps the same Data reference.
        /// </summary>
        private ObservableCollection<LoanListItem> CustomerLoans { get; set; } = new ObservableCollection<LoanListItem>();
        /// <summary>
        /// The grid's checked rows. OnSelectChanged, LoadLoans and ChangedEventHandler each replace
        /// it with a new list. It reaches the step only when OnSelectLoans runs.
        /// </summary>
        private List<LoanListItem> SelectedLoans {  get; set; } = new List<LoanListItem>();
        [Inject] private IStringLocalizer<Lang> Localizer { get; set; }
        [Inject] private IProcessEventService ProcessEventService { get; set; }
        [Inject] private IWorkflowMessageSender WorkflowEventSender { get; set; }
        [Inject] private ILoanProvider LoanProvider { get; set; }
        /// <summary>
        /// Makes LoadLoans fetch at most once per component instance. LoadLoans sets it before
        /// awaiting the provider, so a second call during that await does not start another fetch.
        /// It stays true if the fetch throws.
        /// </summary>
        private bool areLoansLoaded = false;


        protected override async Task OnInitializedAsync()
        {
            Console.WriteLine("LoanSelection: Initialized");
            await base.OnInitializedAsync();
            // Subscribes ChangedEventHandler to LoansSelectionChanged messages before the first
            // load is attempted.
            await this.ListenForWorkflowEvent<LoansSelectionChanged>(ChangedEventHandler);
            await LoadLoans();
        }

        protected override async Task OnParametersSetAsync()
        {
            
            // Calls LoadLoans again so the loans load once the parameters supply a customer id
            // that was missing at initialization. After a successful start, the flag turns later
            // calls into no-ops.
            await LoadLoans();
        }

        /// <summary>
        /// Callback for the grid's SelectedItemsChanged. It only replaces the local list; nothing
        /// is sent or saved until the button is pressed.
        /// </summary>
        protected void OnSelectChanged(IEnumerable<LoanListItem> selectionList)
        {
            SelectedLoans = selectionList.ToList();

            Console.WriteLine($"Items Selected: {selectionList.Count()}");
        }

        private async Task LoadLoans()
        {
            // A null or zero CustomerId skips the load and leaves the flag false, so the next
            // parameter set tries again.
            if (!areLoansLoaded && this.Component?.InstanceProperties?.CustomerId != null && this.Component.InstanceProperties.CustomerId != 0)
            {
                Console.WriteLine($"Loading Loans");
                try
                {
                    areLoansLoaded = true;
                    Console.WriteLine($"Loading Loans For Real.");
                    // The second argument is the inverse of ShowActiveLoansOnly: a step showing
                    // only active loans passes false.
                    var loanResults = await LoanProvider.GetAllForCustomer(this.Component.InstanceProperties.CustomerId, !this.Component.ShowActiveLoansOnly);
                    CustomerLoans.Clear();
                    CustomerLoans.AddRange(loanResults);

                    // Maps the stored ids onto loaded rows by TransHdrId, and ids with no loaded
                    // loan drop out. Example: stored ids {5, 9} with loans 5 and 7 loaded leaves
                    // only loan 5 checked.
                    SelectedLoans = CustomerLoans.Where(x => this.Component.SelectedLoanIds.Contains(x.TransHdrId)).ToList();
                    Console.WriteLine($"Loaded Loans: {loanResults.Count} : {CustomerLoans.Count} : {SelectedLoans.Count}");

                    StateHasChanged();
                }
                catch (Exception ex)
                {
                    Console.WriteLine($"Failed loading loans: {ex.Message}");
                    // Rethrows after logging, so the exception reaches the lifecycle method that
                    // called LoadLoans.
                    throw;
                }
                
            }
        }

        private void OnSelectLoans()
        {
            Console.WriteLine($"OnSelect: {SelectedLoans.Count}");
            // Requires the workflow id, the component id and a workflow context. Without them it
            // throws before the step or the selection is touched.
            if (this.Component?.InstanceProperties?.WorkflowId == null || this.Component?.WorkflowComponentId == null || this.WorkflowContext == null)
            {
                throw new InvalidOperationException("Context and/or step are not defined.  Cannot update value.");
            }
            // The step's ids are set first, so the event's NewSelectedLoans and the saved step
            // carry the same list.
            this.Component.SelectedLoanIds = SelectedLoans.Select(x => x.TransHdrId).ToList();
            LoansSelected loansSelectedEvent = new LoansSelected
            {
                ComponentId = this.Component.WorkflowComponentId.Value,
                EventGuid = Guid.NewGuid(),
                NewSelectedLoans = this.Component.SelectedLoanIds,
                WorkflowId = this.Component.InstanceProperties.WorkflowId.Value
            };
            Console.WriteLine($"Loan Selection Step: On Selected Loans Fired.");
            // The message is sent before SaveLoanChanges is called on the step.
            WorkflowEventSender.Send(loansSelectedEvent);
            this.Component.SaveLoanChanges();
        }

        /// <summary>
        /// Applies a selection made in another session to SelectedLoanIds and rebuilds the grid's
        /// SelectedLoans list from the stored ids.
        /// </summary>
        private Task ChangedEventHandler(LoansSelectionChanged selectionChanged)
        { 
            Console.WriteLine($"Loan Selection Step: Change Event Handler Fired");
            // A null or empty incoming selection clears both the stored ids and the grid's checked
            // rows.
            if (selectionChanged.NewLoanSelection == null || !selectionChanged.NewLoanSelection.Any())
            {
                Console.WriteLine($"Loan Selection Step: Change Event Handler: No loans.");
                this.Component.SelectedLoanIds.Clear();
                SelectedLoans = new List<LoanListItem>();
                this.StateHasChanged();
                return Task.CompletedTask;
            }

            // Acts only when the incoming set differs from the stored one. The check fails if the
            // counts differ or if any stored id is missing from the incoming list. Example: stored
            // {1, 2} and incoming {2, 1} have equal counts and an empty Except, so nothing changes
            // and no re-render happens.
            if (this.Component.SelectedLoanIds.Count != selectionChanged.NewLoanSelection.Count() || this.Component.SelectedLoanIds.Except(selectionChanged.NewLoanSelection).Any())
            {
                Console.WriteLine($"Loan Selection Step: Change Event Handler: Selecting Loans.");
                this.Component.SelectedLoanIds = selectionChanged.NewLoanSelection.ToList();
                // IsSelected reads the ids assigned on the line above. Only loans already in
                // CustomerLoans can become checked.
                SelectedLoans = CustomerLoans.Where(IsSelected).ToList();
                this.StateHasChanged();
            }

            return Task.CompletedTask;
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Nothing renders until the step is bound.
            if (this.Component == null)
            {
                return;
            }

            // Wraps the grid in StepUI, passing the shared Enabled flag, the step and the context.
            // The body comes from BuildStepContent.
            builder.OpenComponent<StepUI>(0);
            builder.AddAttribute(1, "Enabled", Enabled);
            builder.AddAttribute(2, "WorkflowStep", this.Component);
            builder.AddAttribute(3, "WorkflowContext", this.WorkflowContext);
            builder.AddAttribute(4, "ChildContent", (RenderFragment)BuildStepContent);
            builder.CloseComponent();
        }

        private void BuildStepContent(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "workflow-step");

            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "step-block");
            builder.AddContent(4, Localizer["workflow_definition_component_step_loanselection_header"].Value);
            builder.CloseElement();

            builder.OpenElement(5, "div");
            builder.AddAttribute(6, "class", "step-block");
            if (CustomerLoans != null)
            {
                builder.OpenComponent<TelerikGrid<LoanListItem>>(7);
                builder.AddAttribute(8, "Data", CustomerLoans);
                builder.AddAttribute(9, "SelectedItems", SelectedLoans);
                builder.AddAttribute(10, "Pageable", false);
                builder.AddAttribute(11, "SelectionMode", GridSelectionMode.Multiple);
                // SelectedItems feeds the current list to the grid, and SelectedItemsChanged
                // writes the user's changes back through OnSelectChanged.
                builder.AddAttribute(12, "SelectedItemsChanged", EventCallback.Factory.Create<IEnumerable<LoanListItem>>(this, OnSelectChanged));
                builder.AddAttribute(13, "GridColumns", (RenderFragment)BuildGridColumns);
                builder.CloseComponent();
            }
            builder.CloseElement();

            builder.OpenElement(14, "div");
            builder.AddAttribute(15, "style", "width: 100%");
            builder.OpenComponent<TelerikButton>(16);
            builder.AddAttribute(17, "Class", "clear-right float-right");
            builder.AddAttribute(18, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, OnSelectLoans));
            // The button follows the same Enabled flag as the step, so a disabled step cannot
            // publish a selection.
            builder.AddAttribute(19, "Enabled", Enabled);
            builder.AddAttribute(20, "ChildContent", (RenderFragment)(buttonBuilder =>
                buttonBuilder.AddContent(0, Localizer["workflow_definition_component_step_loanselection_selectloans"].Value)));
            builder.CloseComponent();
            builder.CloseElement();

            builder.CloseElement();
        }

        private void BuildGridColumns(RenderTreeBuilder builder)
        {
            builder.OpenComponent<GridCheckboxColumn>(0);
            builder.AddAttribute(1, "SelectAll", true);
            builder.AddAttribute(2, "Title", "");
            builder.AddAttribute(3, "Width", "70px");
            builder.CloseComponent();

            builder.OpenComponent<GridColumn>(4);
            builder.AddAttribute(5, "Field", "PublicLoanId");
            builder.AddAttribute(6, "Title", Localizer["loaninformation_loandid"].Value);
            builder.CloseComponent();

            builder.OpenComponent<GridColumn>(7);
            builder.AddAttribute(8, "Field", "LoanModelName");
            builder.AddAttribute(9, "Title", Localizer["loaninformation_loandmodel"].Value);
            builder.CloseComponent();

            builder.OpenComponent<GridColumn>(10);
            builder.AddAttribute(11, "Field", "LoanStatusName");
            builder.AddAttribute(12, "Title", Localizer["loaninformation_loandstatus"].Value);
            builder.CloseComponent();

            builder.OpenComponent<GridColumn>(13);
            builder.AddAttribute(14, "Field", "Balance");
            builder.AddAttribute(15, "Title", Localizer["loaninformation_balance"].Value);
            // Example: 1234.5 shows as "1,234.50", -1234.5 as "(1,234.50)", and zero as "0".
            builder.AddAttribute(16, "DisplayFormat", "{0:#,##0.00;(#,##0.00);0}");
            builder.CloseComponent();
        }

        /// <summary>
        /// Reads Component.SelectedLoanIds at call time, so it reflects any ids assigned just
        /// before the call.
        /// </summary>
        private bool IsSelected(LoanListItem x) => Component.SelectedLoanIds.Contains(x.TransHdrId);
    }
}
