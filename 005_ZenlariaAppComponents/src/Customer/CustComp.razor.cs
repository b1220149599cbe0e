/*
 * Shows one customer's summary panel: a header with name and navigation buttons, status tiles, a
 * warning grid of associated businesses, and a user-arranged set of columns of dynamically created
 * child components. On initialization it reads a system rule and loads the customer, details, loan
 * history and businesses, then loads the column layout; Display stays false until all of that is
 * done. The layout JSON comes from a browser-side store, or from a default JSON file when nothing
 * is stored. Separate layouts are kept for individual and business customers. The Save, Cancel and
 * Reset handlers write or reload that layout and re-render.
 */
using Autofac;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Telerik.Blazor;
using Telerik.Blazor.Components;
using Telerik.Blazor.Components.Common.Icon;
using Zenlaria.Lms.Api.Enumeration.Rules;
using Zenlaria.Shared.Api.Models.System;
using Zenlaria.App.Components.ChangeLog;
using Zenlaria.App.Components.Component;
using Zenlaria.App.Components.Enumeration;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.App.Components.Models;
using Zenlaria.App.Components.Messaging;
using System.Collections.ObjectModel;
using System.Text.Json;
using Telerik.FontIcons;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Shared.Api.Models.Customer;

namespace Zenlaria.App.Components.Customer
{
    public class CustComp : ComponentBase
    {
        /// <summary>
        /// Added as an empty attribute on every element this component emits, so scoped styles
        /// keyed to that attribute match them.
        /// </summary>
        private const string CssScope = "b-k8o46r71ex";
        private static readonly FontIcon ExpandIcon = (FontIcon)66;
        private static readonly FontIcon CollapseIcon = (FontIcon)69;
        private static readonly FontIcon ChangeLogIcon = (FontIcon)400;

        /// <summary>
        /// Used for the layout store and the drag-and-drop and minimize scripts.
        /// </summary>
        [Inject] private IJSRuntime Js { get; set; }
        /// <summary>
        /// Fetches the default layout file when the browser store has nothing saved.
        /// </summary>
        [Inject] private HttpClient Http { get; set; }
        [Inject] private ICustomerService CustomerService { get; set; }
        [Inject] private IStringLocalizer<Lang> Lang { get; set; }
        [Inject] private IRulesService RulesService { get; set; }
        [Inject] private NavigationManager NavigationManager { get; set; }
        [CascadingParameter] public NotificationHandler MessageHandler { get; set; }

        /// <summary>
        /// Gates everything inside the container except its outer div, so nothing that reads
        /// Customer renders before initialization finishes.
        /// </summary>
        private bool Display { get; set; } = false;
        /// <summary>
        /// True while layout editing is active; it shows the Reset, Cancel and Save buttons under
        /// the columns.
        /// </summary>
        private bool Edit { get; set; } = false;
        /// <summary>
        /// Bound two-way to the change-log dialog's visibility and toggled by the header's
        /// change-log button.
        /// </summary>
        private bool showChangeLog { get; set; } = false;
        /// <summary>
        /// Set from the central-servicing system rule; it decides whether the SVC button is
        /// rendered.
        /// </summary>
        private bool centralServicingEnabled { get; set; } = false;
        /// <summary>
        /// When true, the header shows ExpandIcon and the columns, edit buttons and actions block
        /// are left out of the render.
        /// </summary>
        private bool customerMinimized = false;
        /// <summary>
        /// Built once with this instance under the key "CustComp" and handed to every dynamic
        /// child, so each type named in the layout must accept a parameter called CustComp.
        /// </summary>
        Dictionary<string, object> Parameters { get; set; }
        public bool PlugNPay { get; set; } = false;
        public CustomerModel Customer { get; set; }
        CustomerDetails CustomerDetails { get; set; }
        LoanHistory LoanHistory { get; set; }
        /// <summary>
        /// Starts empty until the load in OnInitializedAsync replaces it.
        /// </summary>
        IEnumerable<CustomerModel> associatedBusinesses = new List<CustomerModel>();
        /// <summary>
        /// Layout model: each column becomes a div, and each entry in its Components names a type
        /// to render inside it.
        /// </summary>
        ObservableCollection<Column> CustColumns { get; set; }
        /// <summary>
        /// Reloads only the customer and its details, not loan history or businesses, then
        /// re-renders. Dynamic children receive this instance through Parameters and so can call
        /// it.
        /// </summary>
        public async Task UpdateStatus()
        {
            Customer = await CustomerService.GetCustomer(false);
            CustomerDetails = await CustomerService.GetCustomerDetails(false, true);
            StateHasChanged();
        }
        #region OnInitializaAsync()
        /// <summary>
        /// Order matters: GetColumns reads CustomerDetails to choose the layout, so it has to run
        /// after the details load. Display is set last because Blazor may render during the awaits,
        /// and the header dereferences Customer.
        /// </summary>
        protected async override Task OnInitializedAsync()
        {
            await SetRules();
            Customer = await CustomerService.GetCustomer(false);
            CustomerDetails = await CustomerService.GetCustomerDetails(false, true);
            LoanHistory = await CustomerService.GetLoanHistory(false);
            associatedBusinesses = await CustomerService.GetAssociatedBusinesses(false);

            Parameters = new Dictionary<string, object>() { { "CustComp", this } };

            CustColumns = await GetColumns();
            Display = true;
            StateHasChanged();
        }

        /// <summary>
        /// Chooses the layout key from the customer type, treating a missing type as Individual.
        /// For a business customer it calls the script function "BusinessCustCompConfig.get" and,
        /// if that returns blank, fetches "BusinessCustCompConfig.json". A JSON null deserializes
        /// to null, which becomes an empty collection, so no columns are rendered.
        /// </summary>
        private async Task<ObservableCollection<Column>> GetColumns()
        {
            var type = CustomerDetails?.CustomerType
                                        is { } t ? (CustomerType)t : CustomerType.Individual;
            var baseName = type == CustomerType.Individual ? "CustCompConfig" : "BusinessCustCompConfig";
            var saved = await Js.InvokeAsync<string>($"{baseName}.get");

            // Blank or whitespace-only text means nothing is saved, so the shipped default file is
            // used instead.
            if (string.IsNullOrWhiteSpace(saved))
                saved = await Http.GetStringAsync($"{baseName}.json");

            return JsonSerializer.Deserialize<ObservableCollection<Column>>(saved)
                   ?? new ObservableCollection<Column>();
        }
        private async Task SetRules()
        {
            // Asks for the single central-servicing rule. The two zeros and false are passed
            // through to the service as they stand.
            List<ZenlariaRule> rules = await RulesService.GetRuleValues(new List<Rule> { Rule.SystemRuleEnableCentralServicingUiElements }, 0, 0, false);

            // Expects at least one rule back, because First throws on an empty list.
            ZenlariaRule centralServicing = rules.First();
            centralServicingEnabled = centralServicing.Boolean();
        }
        #endregion

        #region Configs

        /// <summary>
        /// Hides the edit buttons, asks the page script to serialize the current arrangement of the
        /// container with this id, and stores that text under the layout key for the customer type.
        /// Blank text is stored too. The following GetColumns call then sees a blank store and
        /// falls back to the default file, so saving an empty arrangement restores the default
        /// layout.
        /// </summary>
        private async void SaveConfig(string id)
        {
            Edit = false;

            var type = CustomerDetails?.CustomerType
                            is { } t ? (CustomerType)t : CustomerType.Individual;
            var baseName = type == CustomerType.Individual ? "CustCompConfig" : "BusinessCustCompConfig";


            string json = await Js.InvokeAsync<string>("saveConfig", id);

            await Js.InvokeVoidAsync($"{baseName}.set", json);


            CustColumns = string.IsNullOrWhiteSpace(json)
                ? await GetColumns()
                : JsonSerializer.Deserialize<ObservableCollection<Column>>(json) ?? new ObservableCollection<Column>();
            StateHasChanged();
        }

        /// <summary>
        /// Shows the edit buttons and asks the page script to make the container with this id
        /// draggable.
        /// </summary>
        private async void EditConfig(string id)
        {
            Edit = true;
            await Js.InvokeVoidAsync("addDragDrop", id);
        }

        /// <summary>
        /// Discards unsaved rearrangement by reloading the stored layout, or the default when
        /// nothing is stored. The render that follows the click happens at the first await, while
        /// Display is false, so the columns are rebuilt from scratch once loading completes.
        /// </summary>
        private async void CancelConfig(string id)
        {
            Display = false;
            Edit = false;
            CustColumns = await GetColumns();
            Display = true;
            StateHasChanged();
        }

        /// <summary>
        /// Same reload sequence as CancelConfig: Edit off, Display off during the load, then the
        /// stored or default layout is shown again.
        /// </summary>
        private async void ResetConfig(string id)
        {
            Display = false;
            Edit = false;
            CustColumns = await GetColumns();
            Display = true;
            StateHasChanged();
        }
        #endregion

        /// <summary>
        /// Flips the flag and passes the new state to the page script. The flag also drives the
        /// header icon and hides the columns on the next render.
        /// </summary>
        private void MinimizeCustomer()
        {
            customerMinimized = !customerMinimized;

            if (customerMinimized)
            {
                Js.InvokeVoidAsync("minimizeCustomer", true);
            }
            else
            {
                Js.InvokeVoidAsync("minimizeCustomer", false);
            }
        }

        /// <summary>
        /// Example: customer id 42 navigates to "/classic/customer/view?cid=42".
        /// </summary>
        private void RouteToCentralServicing(uint id) => NavigationManager.NavigateTo($"/classic/customer/view?cid={id}");
        /// <summary>
        /// Example: customer id 42 navigates to "/classic/customer/general?action=view&amp;id=42".
        /// </summary>
        private void RouteToLegacy(uint id) => NavigationManager.NavigateTo($"/classic/customer/general?action=view&id={id}");

        /// <summary>
        /// Id of the container passed to the layout scripts. As in GetColumns, a missing customer
        /// type counts as consumer.
        /// </summary>
        private string GetConfigId()
        {
            // Must pick the same type that GetColumns and SaveConfig pick, so the container id and
            // the stored layout key describe one layout.
            var type = CustomerDetails?.CustomerType
                                        is { } t ? (CustomerType)t : CustomerType.Individual;

            return type == CustomerType.Individual
                ? "CustomerComponents"
                : "BusinessCustomerComponents";
        }

        #region Rendering

        /// <summary>
        /// Sequence numbers across all the render methods are unique constants for each source
        /// position. Blazor's diff relies on them staying stable, so new elements need fresh
        /// numbers rather than reused ones. The change-log dialog sits outside the
        /// NotificationHandler, beside it in the layout.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<LayoutView>(0);
            builder.AddComponentParameter(1, "Layout", typeof(ComponentBaseLayout));
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(layoutBuilder =>
            {
                layoutBuilder.OpenComponent<NotificationHandler>(3);
                layoutBuilder.AddAttribute(4, "ChildContent", (RenderFragment)RenderContainer);
                layoutBuilder.CloseComponent();
                RenderChangeLogDialog(layoutBuilder);
            }));
            builder.CloseComponent();
        }

        private void RenderContainer(RenderTreeBuilder builder)
        {
            builder.OpenElement(5, "div");
            // The page scripts locate the container by this id when saving layouts and enabling
            // drag-and-drop.
            builder.AddAttribute(6, "id", GetConfigId());
            builder.AddAttribute(7, "class", "component-container");
            builder.AddAttribute(8, CssScope);

            if (Display)
            {
                builder.OpenComponent<ComponentHeader>(9);
                builder.AddComponentParameter(10, "HeaderType", HeaderType.Component);
                builder.AddAttribute(11, "ChildContent", (RenderFragment)RenderHeader);
                builder.CloseComponent();

                builder.OpenElement(80, "div");
                builder.AddAttribute(81, CssScope);

                // The warning grid appears only when the customer has at least one associated
                // business.
                if (associatedBusinesses.Any())
                {
                    RenderAssociatedBusinesses(builder);
                }

                builder.OpenElement(101, "div");
                builder.AddAttribute(102, "class", "customer-component-status-grid");
                builder.AddAttribute(103, CssScope);
                // Only the status tile receives the customer. The loan-info and max-amount tiles
                // get no parameters here.
                builder.OpenComponent<CustStatusComp>(104);
                builder.AddComponentParameter(105, "Customer", Customer);
                builder.CloseComponent();
                builder.AddMarkupContent(106, " ");
                builder.OpenComponent<CustLoanInfoComp>(107);
                builder.CloseComponent();
                builder.AddMarkupContent(108, " ");
                builder.OpenComponent<CustMaxLoanAmountsComp>(109);
                builder.CloseComponent();
                builder.CloseElement();

                builder.CloseElement();

                if (!customerMinimized)
                {
                    builder.OpenComponent<TelerikStackLayout>(110);
                    builder.AddComponentParameter(111, "Orientation", StackLayoutOrientation.Horizontal);
                    builder.AddComponentParameter(112, "class", "draggable");
                    builder.AddAttribute(113, "ChildContent", (RenderFragment)RenderColumns);
                    builder.CloseComponent();

                    // Edit buttons appear only while editing and only when the panel is not
                    // minimized.
                    if (Edit)
                    {
                        RenderEditButtons(builder);
                    }

                    builder.OpenComponent<CustActionsComp>(143);
                    builder.CloseComponent();
                }
            }

            builder.CloseElement();
        }

        private void RenderHeader(RenderTreeBuilder builder)
        {
            builder.OpenElement(12, "div");
            // Two equal columns: the toggle and name on the left, the navigation buttons
            // right-aligned on the right.
            builder.AddAttribute(13, "style", "display: grid; grid-template-columns: 1fr 1fr;");
            builder.AddAttribute(14, CssScope);

            builder.OpenElement(15, "div");
            builder.AddAttribute(16, CssScope);

            // While minimized the icon offers expand, otherwise collapse.
            var minimizeIcon = customerMinimized ? ExpandIcon : CollapseIcon;
            builder.OpenElement(17, "span");
            builder.AddAttribute(18, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, MinimizeCustomer));
            builder.AddAttribute(19, CssScope);
            builder.OpenComponent<TelerikIcon>(20);
            builder.AddComponentParameter(21, "Icon", (object)minimizeIcon);
            builder.AddComponentParameter(22, "Class", "clickable k-pb-1");
            builder.CloseComponent();
            builder.AddMarkupContent(23, " &nbsp; ");
            builder.CloseElement();

            // Unlike GetColumns, a missing type here stays null, so neither name label is rendered
            // and only the toggle icon shows on the left.
            var customerType = CustomerDetails?.CustomerType is { } ct ? (CustomerType?)(CustomerType)(byte)ct : null;
            if (customerType == CustomerType.Individual)
            {
                builder.OpenElement(31, "label");
                builder.AddAttribute(32, "class", "customer-component-headertext");
                builder.AddAttribute(33, CssScope);
                // Individual header: first name, last name, then the birthdate as a short date in
                // the current culture. A null birthdate leaves nothing after the separator.
                builder.AddContent(34, Customer.FirstName);
                builder.AddContent(35, " ");
                builder.AddContent(36, Customer.LastName);
                builder.AddContent(37, " | ");
                builder.AddContent(38, Customer.Birthdate?.ToShortDateString());
                builder.CloseElement();
            }
            else if (customerType == CustomerType.Business)
            {
                builder.OpenElement(39, "label");
                builder.AddAttribute(40, "class", "customer-component-headertext");
                builder.AddAttribute(41, CssScope);
                // Business customers show only FirstName.
                builder.AddContent(42, Customer.FirstName);
                builder.CloseElement();
            }

            builder.CloseElement();

            builder.AddMarkupContent(43, " ");
            builder.OpenElement(44, "div");
            builder.AddAttribute(45, "style", "text-align: right;");
            builder.AddAttribute(46, CssScope);

            // Each tooltip finds its button by the id selector, so renaming a button id without
            // updating its TargetSelector leaves that button without a tooltip.
            builder.OpenComponent<TelerikTooltip>(47);
            builder.AddComponentParameter(48, "TargetSelector", "#changelog-btn");
            builder.AddComponentParameter(49, "Position", TooltipPosition.Top);
            builder.CloseComponent();
            builder.AddMarkupContent(50, " ");
            builder.OpenComponent<TelerikButton>(51);
            builder.AddComponentParameter(52, "Id", "changelog-btn");
            builder.AddComponentParameter(53, "Title", (string)Lang["changelog"]);
            builder.AddComponentParameter(54, "Class", "btn btn-customer-link btn-changelog");
            builder.AddComponentParameter(55, "Icon", (object)ChangeLogIcon);
            builder.AddComponentParameter(56, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => { showChangeLog = !showChangeLog; }));
            builder.CloseComponent();

            // Present only when the central-servicing rule came back true.
            if (centralServicingEnabled)
            {
                builder.OpenComponent<TelerikTooltip>(57);
                builder.AddComponentParameter(58, "TargetSelector", "#svc-btn");
                builder.AddComponentParameter(59, "Position", TooltipPosition.Top);
                builder.CloseComponent();
                builder.AddMarkupContent(60, " ");
                builder.OpenElement(61, "button");
                builder.AddAttribute(62, "title", (string)Lang["servicing_ui_view"]);
                builder.AddAttribute(63, "id", "svc-btn");
                builder.AddAttribute(64, "class", "btn btn-customer-link btn-cs");
                // Reads Customer.Id at click time rather than at render time.
                builder.AddAttribute(65, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => RouteToCentralServicing(Customer.Id)));
                builder.AddAttribute(66, CssScope);
                builder.AddContent(67, "SVC");
                builder.CloseElement();
            }

            builder.OpenComponent<TelerikTooltip>(68);
            builder.AddComponentParameter(69, "TargetSelector", "#classic-btn");
            builder.AddComponentParameter(70, "Position", TooltipPosition.Top);
            builder.CloseComponent();
            builder.AddMarkupContent(71, " ");
            builder.OpenElement(72, "button");
            builder.AddAttribute(73, "title", (string)Lang["classic_view"]);
            builder.AddAttribute(74, "id", "classic-btn");
            builder.AddAttribute(75, "class", "btn btn-customer-link btn-classic");
            builder.AddAttribute(76, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => RouteToLegacy(Customer.Id)));
            builder.AddAttribute(77, CssScope);
            builder.AddContent(78, "C");
            builder.CloseElement();

            builder.CloseElement();
            builder.CloseElement();
        }

        private void RenderAssociatedBusinesses(RenderTreeBuilder builder)
        {
            builder.OpenComponent<Info>(82);
            builder.AddComponentParameter(83, "Header", (string)Lang["conductors_alert_header"]);
            builder.AddComponentParameter(84, "SubHeader", (string)Lang["conductors_alert_sub_header"]);
            builder.AddComponentParameter(85, "Type", InfoType.Warning);
            // Warning box containing a one-column grid. Each row links to the business's page in a
            // new tab and shows its first and last name.
            builder.AddAttribute(86, "ChildContent", (RenderFragment)(gridBuilder =>
            {
                gridBuilder.OpenComponent<TelerikGrid<CustomerModel>>(87);
                gridBuilder.AddComponentParameter(88, "Class", "business-grid");
                gridBuilder.AddComponentParameter(89, "Data", associatedBusinesses);
                gridBuilder.AddComponentParameter(90, "GridColumns", (RenderFragment)(columnsBuilder =>
                {
                    columnsBuilder.OpenComponent<GridColumn>(91);
                    columnsBuilder.AddComponentParameter(92, "Title", (string)Lang["generic_business_label"]);
                    columnsBuilder.AddAttribute(93, "Template", (RenderFragment<object>)(context => templateBuilder =>
                    {
                        // The template receives each data item as object, and the grid's Data is a
                        // sequence of CustomerModel, so the cast holds.
                        var business = (CustomerModel)context;
                        templateBuilder.OpenElement(94, "a");
                        templateBuilder.AddAttribute(95, "href", $"/customernew/{business.Id}");
                        templateBuilder.AddAttribute(96, "target", "_blank");
                        templateBuilder.AddAttribute(97, CssScope);
                        templateBuilder.AddContent(98, business.FirstName);
                        templateBuilder.AddContent(99, " ");
                        templateBuilder.AddContent(100, business.LastName);
                        templateBuilder.CloseElement();
                    }));
                    columnsBuilder.CloseComponent();
                }));
                gridBuilder.CloseComponent();
            }));
            builder.CloseComponent();
        }

        private void RenderColumns(RenderTreeBuilder builder)
        {
            // Sequence numbers inside the loop repeat on each pass, which Blazor permits for
            // elements produced by a loop.
            for (var i = 0; i < CustColumns.Count; i++)
            {
                builder.OpenElement(114, "div");
                builder.AddAttribute(115, CssScope);

                foreach (var component in CustColumns[i].Components)
                {
                    // Type names in the layout are relative to this namespace: an entry "Foo"
                    // resolves to "Zenlaria.App.Components.Customer.Foo". Without an
                    // assembly-qualified name, Type.GetType searches only the calling assembly and
                    // the core library. An unresolved name throws during rendering.
                    var componentType = Type.GetType("Zenlaria.App.Components.Customer." + component.Type) ?? throw new ArgumentException("Type");

                    // Each child is wrapped in its own LayoutView with the same base layout used
                    // for this component.
                    builder.OpenComponent<LayoutView>(116);
                    builder.AddComponentParameter(117, "Layout", typeof(ComponentBaseLayout));
                    builder.AddAttribute(118, "ChildContent", (RenderFragment)(layoutBuilder =>
                    {
                        layoutBuilder.OpenComponent<DynamicComponent>(119);
                        layoutBuilder.AddComponentParameter(120, "Type", componentType);
                        layoutBuilder.AddComponentParameter(121, "Parameters", (IDictionary<string, object>)Parameters);
                        layoutBuilder.CloseComponent();
                    }));
                    builder.CloseComponent();
                }

                builder.CloseElement();
            }
        }

        private void RenderEditButtons(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TelerikStackLayout>(122);
            builder.AddComponentParameter(123, "Orientation", StackLayoutOrientation.Horizontal);
            builder.AddAttribute(124, "ChildContent", (RenderFragment)(stackBuilder =>
            {
                stackBuilder.OpenElement(125, "div");
                stackBuilder.AddAttribute(126, "class", "customer-component-edit-container");
                stackBuilder.AddAttribute(127, CssScope);

                stackBuilder.OpenComponent<TelerikButton>(128);
                // All three buttons pass the container id from GetConfigId at click time, so it
                // follows the current customer type.
                stackBuilder.AddComponentParameter(129, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ResetConfig(GetConfigId())));
                stackBuilder.AddAttribute(130, "ChildContent", (RenderFragment)(contentBuilder => contentBuilder.AddContent(131, "Reset")));
                stackBuilder.CloseComponent();
                stackBuilder.AddMarkupContent(132, " ");

                stackBuilder.OpenComponent<TelerikButton>(133);
                stackBuilder.AddComponentParameter(134, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => CancelConfig(GetConfigId())));
                stackBuilder.AddAttribute(135, "ChildContent", (RenderFragment)(contentBuilder => contentBuilder.AddContent(136, "Cancel")));
                stackBuilder.CloseComponent();
                stackBuilder.AddMarkupContent(137, " ");

                stackBuilder.OpenComponent<TelerikButton>(138);
                stackBuilder.AddComponentParameter(139, "Class", "btn");
                stackBuilder.AddComponentParameter(140, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => SaveConfig(GetConfigId())));
                stackBuilder.AddAttribute(141, "ChildContent", (RenderFragment)(contentBuilder => contentBuilder.AddContent(142, "Save")));
                stackBuilder.CloseComponent();

                stackBuilder.CloseElement();
            }));
            builder.CloseComponent();
        }

        private void RenderChangeLogDialog(RenderTreeBuilder builder)
        {
            builder.AddMarkupContent(144, " ");
            // Its content reads Customer.Id, and closing the dialog writes false back through
            // VisibleChanged, so the header button reopens it on its next toggle.
            builder.OpenComponent<TelerikDialog>(145);
            builder.AddComponentParameter(146, "Width", "45rem");
            builder.AddComponentParameter(147, "Height", "90vh");
            builder.AddComponentParameter(148, "Title", "Customer");
            builder.AddComponentParameter(149, "Visible", showChangeLog);
            builder.AddComponentParameter(150, "VisibleChanged", EventCallback.Factory.Create<bool>(this, (bool value) => { showChangeLog = value; }));
            builder.AddAttribute(151, "DialogContent", (RenderFragment)(dialogBuilder =>
            {
                dialogBuilder.OpenComponent<ChangeLogUI>(152);
                dialogBuilder.AddComponentParameter(153, "Topic", ChangeLogTopic.Customer);
                dialogBuilder.AddComponentParameter(154, "RecordId", Customer.Id);
                dialogBuilder.CloseComponent();
            }));
            builder.CloseComponent();
        }

        #endregion
    }
}
