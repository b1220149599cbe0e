/*
 * Shows a grid of loans waiting for disbursement and lets the user send all of them, or only the
 * checked ones, into a payment report window. On the first parameter set, user settings, queue
 * items and funding statuses are fetched at the same time. Their results are then combined into
 * display items. Pay buttons fill a selection that PrepReport checks before it opens the report.
 * The report's cancel, error and success callbacks clear that batch state, and success reloads the
 * queue. Messages are stored as localization keys and resolved when the modal window renders, and
 * the markup is built by hand with RenderTreeBuilder.
 */
using System.Globalization;
using System.Linq.Expressions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using Telerik.Blazor;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.Lms.Api.Enumeration.Rules;
using Zenlaria.Shared.Api.Models.Customer;
using Zenlaria.Shared.Api.Models.Loan;
using Zenlaria.Shared.Api.Models.System;
using static Zenlaria.App.Components.Providers.ISystemProvider;

namespace Zenlaria.App.Components.Tools
{
    /// <summary>
    /// Renders inside ComponentBaseLayout through LayoutView rather than declaring markup in a
    /// .razor template, so every element and component below is emitted from the Build methods.
    /// </summary>
    public class DisbursementQueueList : ComponentBase
    {
        [Inject] private IStringLocalizer<Lang> Localizer { get; set; } = default!;
        /// <summary>
        /// Supplies both the queue items and the funding queue statuses that each display item is
        /// built from.
        /// </summary>
        [Inject] private ILoanProvider LoanProvider { get; set; } = default!;
        [Inject] private IUserService UserService { get; set; } = default!;
        [Inject] private ISystemProvider SystemProvider { get; set; } = default!;
        [Inject] private IRulesService RulesService { get; set; } = default!;

        /// <summary>
        /// Fixed to en-US and handed to every display item, so the item's formatting does not
        /// follow the current thread culture.
        /// </summary>
        private CultureInfo culture = new CultureInfo("en-US");
        /// <summary>
        /// Set by GetUserSettings before the display items are built, because each item reads it in
        /// its constructor.
        /// </summary>
        private bool newCustomerPageEnabled = false;
        private bool centralServicingEnabled = false;

        /// <summary>
        /// Null means nothing has been built yet: no grid or empty message renders, and
        /// OnParametersSetAsync loads again. An empty list instead shows the "no items" message.
        /// </summary>
        private List<DisbursementQueueDisplayItem>? Items { get; set; }
        private List<DisbursementQueueItem>? SourceItems { get; set; }
        private FundingQueueStatus[]? FundingQueueStatuses { get; set; }
        /// <summary>
        /// Filled by PayAll or PaySelected and read only by PrepReport, which rejects an empty or
        /// mixed-partner set before anything reaches the report.
        /// </summary>
        private IEnumerable<DisbursementQueueDisplayItem> SelectedItemsForPayment { get; set; } = Enumerable.Empty<DisbursementQueueDisplayItem>();
        /// <summary>
        /// Handed to the report window. It is replaced by the validated selection in PrepReport and
        /// emptied again by each report callback.
        /// </summary>
        private IEnumerable<DisbursementQueueDisplayItem> BatchDisplayItems { get; set; } = Enumerable.Empty<DisbursementQueueDisplayItem>();
        private bool SelectAllCheckBoxValue { get; set; } = false;
        private bool AnyNeedDisbursements { get; set; } = false;
        /// <summary>
        /// Non-null only while a batch is being reviewed in the report window.
        /// </summary>
        private DisbursmentPaymentBatchInfo? PaymentBatchInfo { get; set; } = null;
        private bool isReportVisible = false;

        /// <summary>
        /// Holds a localization key, not display text; BuildContent resolves it through Localizer
        /// when the message window renders.
        /// </summary>
        private string MessageHeader { get; set; } = string.Empty;
        private string MessageBody { get; set; } = string.Empty;
        private bool DisplayMessage { get; set; } = false;

        // Grid parameters
        private int PageSize { get; set; } = 25;
        /// <summary>
        /// The null entry is passed straight into the pager's page-size list alongside the numeric
        /// sizes.
        /// </summary>
        private List<int?> PageSizes { get; set; } = new List<int?> { 5, 10, 25, 100, 250, null };

        /// <summary>
        /// Parameter sets can happen many times, so the null check limits loading to when Items has
        /// not been built. If the queue fetch returns null, Items stays null and the next parameter
        /// set tries again.
        /// </summary>
        protected async override Task OnParametersSetAsync()
        {
            await base.OnParametersSetAsync();
            if (Items == null)
            {
                await ConfigureDisbursementQueueItems();
            }
        }

        /// <summary>
        /// Sets or clears IsSelected on every item, including rows whose DisbursementNeeded is
        /// false and which therefore show no checkbox. PaySelected filters on DisbursementNeeded,
        /// so those flags never reach a payment.
        /// </summary>
        private void ToggleSelectAll()
        {
            if (SelectAllCheckBoxValue)
            {
                Items?.ForEach(x => x.IsSelected = true);
            }
            else
            {
                Items?.ForEach(x => x.IsSelected = false);
            }
        }

        /// <summary>
        /// Unchecking any row unchecks the header box. Checking rows one by one never re-checks the
        /// header, so it may stay unchecked even when every row is selected.
        /// </summary>
        private void OnItemSelectChanged(DisbursementQueueDisplayItem item)
        {
            if (item != null && item.IsSelected == false)
            {
                SelectAllCheckBoxValue = false;
            }
        }

        /// <summary>
        /// The three fetches run at the same time and each writes a different field. The display
        /// items are built only after all of them finish, because each item needs the flags and the
        /// statuses. Example: three source items with two needing disbursement give Items.Count 3
        /// and AnyNeedDisbursements true.
        /// </summary>
        private async Task ConfigureDisbursementQueueItems()
        {
            await Task.WhenAll(new List<Task>()
            {
                GetUserSettings(),
                GetDisbursementQueueItems(),
                GetFundingQueueStatuses()
            });

            if (SourceItems != null)
            {
                // New display item objects are created on every call, so a reload after a
                // successful payment starts with fresh IsSelected values.
                Items = SourceItems.Select(x => new DisbursementQueueDisplayItem(x, FundingQueueStatuses, Localizer, newCustomerPageEnabled, centralServicingEnabled, culture)).ToList();
                AnyNeedDisbursements = Items.Any(x => x.DisbursementNeeded);
            }
            else
            {
                // Items is left as it was here, so after a reload whose queue fetch returns null
                // the previous rows stay on screen.
                AnyNeedDisbursements = false;
            }
        }

        private async Task GetUserSettings()
        {
            // The current user's store id scopes the rule lookup below.
            uint storeId = (await UserService.GetUser()).StoreId;
            newCustomerPageEnabled = await SystemProvider.GetFeatureFlag((int)FeatureFlagType.BlazorCustomerPage);
            var ruleValues = await RulesService.GetRuleValues([Rule.SystemRuleEnableCentralServicingUiElements], storeId);
            // Only the first returned rule value counts. An empty result, or a null Boolean()
            // result, leaves central servicing off.
            centralServicingEnabled = ruleValues.FirstOrDefault()?.Boolean() ?? false;
        }

        private async Task GetDisbursementQueueItems()
        {
            SourceItems = await LoanProvider.GetDisbursementQueueItems();
        }

        private async Task GetFundingQueueStatuses()
        {
            FundingQueueStatuses = await LoanProvider.GetFundingQueueStatuses();
        }

        /// <summary>
        /// Takes every item that needs a disbursement, whatever its checkbox says.
        /// </summary>
        private void PayAll()
        {
            var list = Items?.Where(x => x.DisbursementNeeded).ToList();
            SelectedItemsForPayment = list ?? Enumerable.Empty<DisbursementQueueDisplayItem>();
            PrepReport();
        }

        /// <summary>
        /// Needs both a checked box and a pending disbursement, so stale selections on other rows
        /// are ignored.
        /// </summary>
        private void PaySelected()
        {
            var list = Items?.Where(x => x.IsSelected && x.DisbursementNeeded).ToList();
            SelectedItemsForPayment = list ?? Enumerable.Empty<DisbursementQueueDisplayItem>();
            PrepReport();
        }

        /// <summary>
        /// Runs two guards in order and opens the report only if both pass. Example: partner ids
        /// {5, 5, null} give two distinct values, so the multiple-partners message shows even
        /// though only one real partner is involved.
        /// </summary>
        private void PrepReport()
        {
            // Do not proceed if nothing is selected
            if (SelectedItemsForPayment.Any() == false)
            {
                // Both arguments are localization keys. ShowMessage stores them and the message
                // window localizes them on render.
                ShowMessage("disbursementqueue_paymenterror_header", "disbursementqueue_error_noitemsselected");
                return;
            }

            // Do not proceed if multiple partners are selected
            if (SelectedItemsForPayment.Select(x => x.RetailPortalPartnerId).Distinct().Count() > 1)
            {
                ShowMessage("disbursementqueue_paymenterror_header", "disbursementqueue_error_nomultiplepartners");
                return;
            }

            // Prep report header items
            string paymentMethod = "ACH";
            // Safe to take the first item's partner name because the guard above already proved
            // that all items share one partner id.
            string partnerName = SelectedItemsForPayment.First().RetailPortalPartnerName;
            // The batch date comes from the server's local clock, and the payment method is always
            // the literal ACH.
            PaymentBatchInfo = new DisbursmentPaymentBatchInfo(DateOnly.FromDateTime(DateTime.Now), partnerName, paymentMethod);
            // The report receives the same selection sequence that was just validated, not a copy.
            BatchDisplayItems = SelectedItemsForPayment;
            // Makes the report TelerikWindow visible on the next render. No VisibleChanged is
            // bound, so only the callbacks below hide it again.
            isReportVisible = true;
        }

        /// <summary>
        /// Invoked from the report's OnCancel. It only clears the batch and hides the window; the
        /// row selections are kept.
        /// </summary>
        private Task OnReportCancel()
        {
            PaymentBatchInfo = null;
            BatchDisplayItems = Enumerable.Empty<DisbursementQueueDisplayItem>();
            isReportVisible = false;
            return Task.CompletedTask;
        }

        /// <summary>
        /// The report supplies errorMessage, which is stored as the body key and passed through
        /// Localizer like the built-in keys.
        /// </summary>
        private Task OnReportError(string errorMessage)
        {
            PaymentBatchInfo = null;
            BatchDisplayItems = Enumerable.Empty<DisbursementQueueDisplayItem>();
            isReportVisible = false;
            ShowMessage("disbursementqueue_paymenterror_header", errorMessage);
            return Task.CompletedTask;
        }

        /// <summary>
        /// Hides the report and shows the success message before reloading, so the message window
        /// stays open while the fresh queue is fetched.
        /// </summary>
        private async Task OnReportSuccess()
        {
            PaymentBatchInfo = null;
            BatchDisplayItems = Enumerable.Empty<DisbursementQueueDisplayItem>();
            isReportVisible = false;
            ShowMessage("disbursementqueue_paymentsuccess_header", "disbursementqueue_paymentsuccess_body");
            await ConfigureDisbursementQueueItems();
        }

        /// <summary>
        /// Stores the keys and sets the flag; the Localizer lookup is deferred to BuildContent.
        /// </summary>
        private void ShowMessage(string headerToken, string bodyToken)
        {
            MessageBody = bodyToken;
            MessageHeader = headerToken;
            DisplayMessage = true;
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<LayoutView>(0);
            builder.AddAttribute(1, "Layout", typeof(ComponentBaseLayout));
            // BuildContent is passed as the layout's ChildContent fragment, so it renders within
            // ComponentBaseLayout.
            builder.AddAttribute(2, "ChildContent", (RenderFragment)BuildContent);
            builder.CloseComponent();
        }

        /// <summary>
        /// Sequence numbers are fixed literals so the renderer can match elements across renders.
        /// Each conditional branch uses its own numbers, which keeps the empty message, grid and
        /// buttons from being confused with one another.
        /// </summary>
        private void BuildContent(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "component");

            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "component-container-title");
            builder.OpenElement(4, "label");
            builder.OpenElement(5, "a");
            builder.AddAttribute(6, "href", "#");
            builder.AddContent(7, Localizer["disbursement_queue_header"].Value);
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(8, "div");
            builder.AddAttribute(9, "class", "p-2");
            builder.OpenElement(10, "div");
            builder.AddAttribute(11, "class", "component");
            // When Items is null, during the first load, neither this message nor the grid is
            // emitted.
            if (Items != null && Items.Count == 0)
            {
                builder.OpenElement(12, "div");
                builder.AddAttribute(13, "style", "border: 1px solid var(--accent-4); border-radius: 4px; padding: 0.5rem; font-size: 14px; color: var(--font-color-2);");
                builder.OpenElement(14, "span");
                builder.AddContent(15, Localizer["disbursementqueue_noitemsfound"].Value);
                builder.CloseElement();
                builder.CloseElement();
            }
            if (Items != null && Items.Count > 0)
            {
                // The region gives BuildGrid its own sequence space, so its numbering from 0
                // cannot collide with the numbers in this method.
                builder.OpenRegion(16);
                BuildGrid(builder);
                builder.CloseRegion();
            }
            builder.CloseElement();

            // Pay buttons appear only when at least one row needs a disbursement, which matches
            // the visibility of the checkbox column.
            if (AnyNeedDisbursements)
            {
                builder.OpenElement(17, "div");
                builder.AddAttribute(18, "style", "width: 100%;");
                builder.AddMarkupContent(19, "&nbsp;");
                builder.OpenElement(20, "div");
                builder.AddAttribute(21, "style", "float: right;");
                AddPayButton(builder, 22, "disbursementqueue_payall", PayAll);
                builder.AddMarkupContent(23, " ");
                AddPayButton(builder, 24, "disbursementqueue_payselected", PaySelected);
                builder.CloseElement();
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.CloseElement();

            // The report window is always part of the tree; Visible alone decides whether it
            // shows. CloseOnOverlayClick is false, so the user must finish through the report's
            // own callbacks.
            builder.OpenComponent<TelerikWindow>(25);
            builder.AddAttribute(26, "Modal", true);
            builder.AddAttribute(27, "Draggable", true);
            builder.AddAttribute(28, "Resizable", false);
            builder.AddAttribute(29, "Visible", isReportVisible);
            builder.AddAttribute(30, "Top", "12%");
            builder.AddAttribute(31, "Left", "12%");
            builder.AddAttribute(32, "Width", "75%");
            builder.AddAttribute(33, "Height", "auto");
            builder.AddAttribute(34, "CloseOnOverlayClick", false);
            builder.AddAttribute(35, "Class", "action-window");
            builder.AddAttribute(36, "WindowTitle", (RenderFragment)(title =>
            {
                title.AddContent(0, Localizer["disbursementqueue_report_title"].Value);
            }));
            // The fragment reads BatchDisplayItems and PaymentBatchInfo when it renders, so the
            // report always gets the batch that PrepReport most recently set.
            builder.AddAttribute(37, "WindowContent", (RenderFragment)(content =>
            {
                content.OpenComponent<DisbursementQueuePayReport>(0);
                content.AddAttribute(1, "DisplayItems", BatchDisplayItems);
                content.AddAttribute(2, "DisburmentPaymentBatchInfo", PaymentBatchInfo);
                content.AddAttribute(3, "OnCancel", EventCallback.Factory.Create(this, OnReportCancel));
                content.AddAttribute(4, "OnError", EventCallback.Factory.Create<string>(this, OnReportError));
                content.AddAttribute(5, "OnSuccess", EventCallback.Factory.Create(this, OnReportSuccess));
                content.CloseComponent();
            }));
            builder.CloseComponent();

            builder.OpenComponent<TelerikWindow>(38);
            builder.AddAttribute(39, "Modal", true);
            builder.AddAttribute(40, "Visible", DisplayMessage);
            // Two-way binding, so closing through the Close action writes false back and the
            // window stays hidden on later renders.
            builder.AddAttribute(41, "VisibleChanged", EventCallback.Factory.Create<bool>(this, (bool value) => { DisplayMessage = value; }));
            builder.AddAttribute(42, "WindowActions", (RenderFragment)(actions =>
            {
                actions.OpenComponent<WindowAction>(0);
                actions.AddAttribute(1, "Name", "Close");
                actions.CloseComponent();
            }));
            builder.AddAttribute(43, "WindowTitle", (RenderFragment)(title =>
            {
                // MessageHeader and MessageBody are keys set by ShowMessage and localized only at
                // this point.
                title.AddContent(0, Localizer[MessageHeader].Value);
            }));
            builder.AddAttribute(44, "WindowContent", (RenderFragment)(content =>
            {
                content.AddContent(0, Localizer[MessageBody].Value);
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Paging state is kept in PageSize through PageSizeChanged, so a chosen size survives
        /// re-renders. Sorting is off, while filter menus and the toolbar search box stay
        /// available.
        /// </summary>
        private void BuildGrid(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TelerikGrid<DisbursementQueueDisplayItem>>(0);
            builder.AddAttribute(1, "Data", Items);
            builder.AddAttribute(2, "Pageable", true);
            builder.AddAttribute(3, "Sortable", false);
            builder.AddAttribute(4, "FilterMode", GridFilterMode.FilterMenu);
            // This is the grid's own row selection. It is separate from the IsSelected checkboxes
            // that PaySelected reads.
            builder.AddAttribute(5, "SelectionMode", GridSelectionMode.Multiple);
            builder.AddAttribute(6, "Class", "grid");
            builder.AddAttribute(7, "PageSize", PageSize);
            builder.AddAttribute(8, "PageSizeChanged", EventCallback.Factory.Create<int>(this, (int value) => { PageSize = value; }));
            builder.AddAttribute(9, "GridSettings", (RenderFragment)(settings =>
            {
                settings.OpenComponent<GridPagerSettings>(0);
                settings.AddAttribute(1, "InputType", PagerInputType.Input);
                settings.AddAttribute(2, "PageSizes", PageSizes);
                settings.AddAttribute(3, "ButtonCount", 5);
                settings.AddAttribute(4, "Adaptive", true);
                settings.CloseComponent();
            }));
            builder.AddAttribute(10, "GridToolBarTemplate", (RenderFragment)(toolbar =>
            {
                toolbar.AddMarkupContent(0, "<span class=\"k-toolbar-spacer\"></span>");
                toolbar.OpenComponent<GridSearchBox>(1);
                toolbar.AddAttribute(2, "Placeholder", Localizer["Search"].Value);
                toolbar.CloseComponent();
            }));
            builder.AddAttribute(11, "GridColumns", (RenderFragment)BuildGridColumns);
            builder.CloseComponent();
        }

        private void BuildGridColumns(RenderTreeBuilder builder)
        {
            builder.OpenComponent<GridColumn>(0);
            builder.AddAttribute(1, "Field", "PublicLoanId");
            builder.AddAttribute(2, "Title", Localizer["disbursementqueue_loan_header"].Value);
            // The grid passes each row as object, so the template casts it back to the display
            // item before building the link.
            builder.AddAttribute(3, "Template", (RenderFragment<object>)(context => cell =>
            {
                var item = (DisbursementQueueDisplayItem)context;
                AddLink(cell, item.LoanUrl, item.PublicLoanId);
            }));
            builder.CloseComponent();

            builder.OpenComponent<GridColumn>(4);
            builder.AddAttribute(5, "Field", "RetailPortalPartnerName");
            builder.AddAttribute(6, "Title", Localizer["disbursementqueue_partner_header"].Value);
            builder.AddAttribute(7, "Template", (RenderFragment<object>)(context => cell =>
            {
                var item = (DisbursementQueueDisplayItem)context;
                // Rows with no partner id get an empty cell instead of a link.
                if (item.RetailPortalPartnerId.HasValue)
                {
                    AddLink(cell, item.RetailPortalPartnerUrl, item.RetailPortalPartnerName);
                }
            }));
            builder.CloseComponent();

            builder.OpenComponent<GridColumn>(8);
            builder.AddAttribute(9, "Field", "CustomerName");
            builder.AddAttribute(10, "Title", Localizer["disbursementqueue_customer_header"].Value);
            builder.AddAttribute(11, "Template", (RenderFragment<object>)(context => cell =>
            {
                var item = (DisbursementQueueDisplayItem)context;
                AddLink(cell, item.CustomerUrl, item.CustomerName);
            }));
            builder.CloseComponent();

            AddTextColumn(builder, 12, "FundingQueueCreationDateDisplay", "disbursementqueue_fundingqueuecreatedate_header");
            AddTextColumn(builder, 13, "FundingQueueStatusText", "disbursementqueue_fundingqueuestatus_header");
            AddTextColumn(builder, 14, "FundingQueueStatusDateDisplay", "disbursementqueue_fundingqueuestatusdate_header");
            AddTextColumn(builder, 15, "DisbursementAmountDisplay", "disbursementqueue_disbursementamount_header");

            builder.OpenComponent<GridColumn>(16);
            builder.AddAttribute(17, "Width", "50px");
            // Hidden when no row needs a disbursement, so the select-all box never shows without
            // rows it could affect.
            builder.AddAttribute(18, "Visible", (bool?)AnyNeedDisbursements);
            builder.AddAttribute(19, "HeaderTemplate", (RenderFragment)(header =>
            {
                header.OpenComponent<TelerikCheckBox<bool>>(0);
                // A tab index of -1 takes the header checkbox out of keyboard tab order.
                header.AddAttribute(1, "TabIndex", (int?)-1);
                header.AddAttribute(2, "OnChange", EventCallback.Factory.Create<object>(this, ToggleSelectAll));
                header.AddAttribute(3, "Value", SelectAllCheckBoxValue);
                header.AddAttribute(4, "ValueChanged", EventCallback.Factory.Create<bool>(this, (bool value) => { SelectAllCheckBoxValue = value; }));
                // ValueExpression is given along with Value and ValueChanged, the same trio that
                // @bind-Value produces in markup.
                header.AddAttribute(5, "ValueExpression", (Expression<Func<bool>>)(() => SelectAllCheckBoxValue));
                header.CloseComponent();
            }));
            builder.AddAttribute(20, "Template", (RenderFragment<object>)(context => cell =>
            {
                var item = (DisbursementQueueDisplayItem)context;
                // Only rows needing a disbursement get a checkbox, so other rows can be flagged
                // only through select-all.
                if (item.DisbursementNeeded)
                {
                    cell.OpenComponent<TelerikCheckBox<bool>>(0);
                    // Each row's lambdas capture that row's item, so a change updates that item
                    // and, when unchecked, clears the header box.
                    cell.AddAttribute(1, "OnChange", EventCallback.Factory.Create<object>(this, () => OnItemSelectChanged(item)));
                    cell.AddAttribute(2, "Value", item.IsSelected);
                    cell.AddAttribute(3, "ValueChanged", EventCallback.Factory.Create<bool>(this, (bool value) => { item.IsSelected = value; }));
                    cell.AddAttribute(4, "ValueExpression", (Expression<Func<bool>>)(() => item.IsSelected));
                    cell.CloseComponent();
                }
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Wrapping each column in a region lets every call reuse inner sequence numbers 0 to 3.
        /// Callers then only need distinct outer numbers, here 12 to 15.
        /// </summary>
        private void AddTextColumn(RenderTreeBuilder builder, int sequence, string field, string titleKey)
        {
            builder.OpenRegion(sequence);
            builder.OpenComponent<GridColumn>(0);
            builder.AddAttribute(1, "Field", field);
            builder.AddAttribute(2, "Title", Localizer[titleKey].Value);
            builder.CloseComponent();
            builder.CloseRegion();
        }

        /// <summary>
        /// Static because it touches no component state. It uses its own sequence numbers 0 to 3,
        /// so callers open it inside a template fragment, and target _blank opens the link in a new
        /// browsing context.
        /// </summary>
        private static void AddLink(RenderTreeBuilder builder, object? url, object? text)
        {
            builder.OpenElement(0, "a");
            builder.AddAttribute(1, "href", url);
            builder.AddAttribute(2, "target", "_blank");
            builder.AddContent(3, text);
            builder.CloseElement();
        }

        /// <summary>
        /// Wrapping the Action in an EventCallback on this component makes the component re-render
        /// after the click, which is how the report window or the error message appears. The region
        /// isolates the button's sequence numbers, as in AddTextColumn.
        /// </summary>
        private void AddPayButton(RenderTreeBuilder builder, int sequence, string textKey, Action onClick)
        {
            builder.OpenRegion(sequence);
            builder.OpenComponent<TelerikButton>(0);
            builder.AddAttribute(1, "ButtonType", ButtonType.Button);
            builder.AddAttribute(2, "Class", "btn btn-action btn-primary");
            builder.AddAttribute(3, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, onClick));
            builder.AddAttribute(4, "ChildContent", (RenderFragment)(content =>
            {
                content.AddContent(0, Localizer[textKey].Value);
            }));
            builder.CloseComponent();
            builder.CloseRegion();
        }
    }
}
