/*
 * Shows a customer's employers and income sources, either as a compact list or through a details
 * child component, and opens dialogs to add or edit an employer, view details, or read the change
 * log. On initialization it subscribes to the customer service's employer-updated event, loads the
 * customer and employers, and works out add and edit permissions from user groups and a store
 * rule; nothing renders until that finishes. Each add or edit dialog hosts an editor bound to the
 * shared activeEmployer field and routes its valid submit to OnSaveEmployer. That method unsets
 * any other primary employer, asks the service to refresh employers, closes the dialogs and
 * notifies the parent. Later refreshes come back through the event handler, which reloads and
 * re-renders the list.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using Zenlaria.Lms.Api.Enumeration.Customer;
using Telerik.Blazor;
using Telerik.Blazor.Components;
using Telerik.DataSource;
using Telerik.DataSource.Extensions;
using Telerik.FontIcons;
using System.Linq.Expressions;
using Zenlaria.App.Components.ChangeLog;
using Zenlaria.App.Components.Helper;
using Zenlaria.App.Components.Services;
using Zenlaria.Lms.Api.Utility;
using Zenlaria.Shared.Api.Models.Customer;
using System.Security;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow;
using Zenlaria.Shared.Api.Models.User;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Rules;
using Zenlaria.Shared.Api.Models.System;

namespace Zenlaria.App.Components.Customer.Employer
{
    /// <summary>
    /// Implements IDisposable so the event subscription made in OnInitializedAsync can be removed
    /// in Dispose; without it the service would keep a reference to a discarded component.
    /// </summary>
    public class CustEmpComp : ComponentBase, IDisposable
    {
        /// <summary>
        /// Replaced as a whole on each load or reload, and narrowed in place by FilterActiveOnly
        /// when ActiveOnly is set.
        /// </summary>
        private List<EmployerDetail> Employers { get; set; } = new List<EmployerDetail>();
        /// <summary>
        /// Stays false until OnInitializedAsync has loaded the customer and permissions, so
        /// BuildRenderTree never reads customer before it exists.
        /// </summary>
        private bool display = false;
        private bool detailsVisible = false;
        private bool editVisible = false;
        private bool addVisible = false;
        /// <summary>
        /// Shared by the edit and add dialogs: EditEmployer points it at an existing list item,
        /// AddEmployer at a new object, and OnSaveEmployer reads its IsPrimary and Id.
        /// </summary>
        private EmployerDetail activeEmployer = null;
        private CustomerModel customer;
        private bool isPermittedToEdit = false;
        private bool isPermittedToAdd = false;
        private bool showChangeLog = false;
        [Parameter]
        public bool ActiveOnly { get; set; }
        [Parameter]
        public CustComp CustComp { get; set; }
        [Parameter]
        public bool DisplayOnly { get; set; }
        [Parameter]
        public bool HighlightDefaultPrimary { get; set; }
        [Parameter]
        public bool DetailsView { get; set; }
        [Parameter]
        public EventCallback OnClose { get; set; }
        [Inject]
        private ICustomerService CustomerService { get; set; }
        [Inject]
        private IStringLocalizer<ResourceFiles.Lang> Lang { get; set; }
        [Inject]
        private IRulesService RulesService { get; set; }
        [Inject]
        private IUserService UserService { get; set; }

        /// <summary>
        /// True when the parent asks for display only or the loaded customer is marked read-only; a
        /// customer that is still null counts as editable here.
        /// </summary>
        private bool IsReadonly => DisplayOnly || (this.customer?.IsReadOnly ?? false);

        /// <summary>
        /// Runs after the editor's valid submit; any saving of the edited record itself is left to
        /// the editor, and this method only enforces a single primary and triggers a refresh.
        /// </summary>
        private async Task OnSaveEmployer(EmployerDetail employer)
        {
            if (IsReadonly)
            {
                return;
            }

            // Keeps at most one primary employer: when the active employer is primary, every other
            // employer still flagged primary is cleared and saved one at a time. For example, with
            // employers 4 (primary) and 9 being made primary, only 4 is set false and saved.
            if (activeEmployer?.IsPrimary ?? false)
            {
                foreach (EmployerDetail e in Employers)
                {
                    if (e.Id != activeEmployer.Id && e.IsPrimary)
                    {
                        e.IsPrimary = false;
                        await CustomerService.SaveEmployer(e);
                    }
                }
            }

            // Asks the service to refresh, which is expected to raise CustomerEmployerUpdated and
            // reload the list through HandleDataUpdated.
            CustomerService.RefreshCustomerEmployers();

            editVisible = false;
            addVisible = false;

            // Lets the parent react once the dialogs are closed; the closing flags are set first
            // so the re-render hides both dialogs.
            await OnClose.InvokeAsync();
            StateHasChanged();
        }

        /// <summary>
        /// Order matters: the customer must be loaded before IsPermittedToAddAndEdit, which falls
        /// back to customer.StoreId, and before display is set, since rendering reads customer.Id.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            // Subscribes before loading so a refresh raised while loading is not missed; Dispose
            // removes this same handler.
            CustomerService.CustomerEmployerUpdated += HandleDataUpdated;

            customer = await CustomerService.GetCustomer();
            Employers = await CustomerService.GetCustomerEmployers();
            FilterActiveOnly();

            await IsPermittedToAddAndEdit();

            display = true;
        }

        /// <summary>
        /// Reloads with forceRefresh so the list comes from fresh data rather than a cached copy,
        /// reapplies the active filter, then requests a re-render because the call comes from a
        /// service event rather than a UI event.
        /// </summary>
        private async void HandleDataUpdated()
        {
            Employers = await CustomerService.GetCustomerEmployers(forceRefresh: true);
            FilterActiveOnly();

            StateHasChanged();
        }

        /// <summary>
        /// Keeps only the active employers when ActiveOnly is set, on the first load and on each
        /// reload.
        /// </summary>
        private void FilterActiveOnly()
        {
            // The filter runs after each fetch because every load replaces Employers with the full
            // list from the service.
            if (ActiveOnly)
            {
                // A null IsActive counts as active: IsActive null or true keeps the employer,
                // false drops it. Note that the "A" marker below only appears when IsActive is
                // exactly true.
                Employers = Employers.Where(employer => employer.IsActive.GetValueOrDefault(true)).ToList();
            }
        }

        /// <summary>
        /// Detaches the handler so later service events no longer call into this component.
        /// </summary>
        public void Dispose()
        {
            CustomerService.CustomerEmployerUpdated -= HandleDataUpdated;
        }

        /// <summary>
        /// Stores the list item itself, so the editor works on the same object shown in the list;
        /// the pencil icon that calls this only renders for editors, and the read-only check
        /// repeats that guard.
        /// </summary>
        private void EditEmployer(EmployerDetail employer)
        {
            if (IsReadonly)
            {
                return;
            }
            activeEmployer = employer;
            editVisible = true;
        }

        /// <summary>
        /// Builds a fresh record for the add dialog with zeroed lookups, a regular-job income type,
        /// active and not primary.
        /// </summary>
        private void AddEmployer()
        {
            if (IsReadonly)
            {
                return;
            }

            this.activeEmployer = new EmployerDetail();
            // With no customer loaded, the null checks fall back to 0, so CompanyId and CustomerId
            // become 0 rather than throwing.
            this.activeEmployer.CompanyId = Convert.ToUInt32(customer?.CompanyId ?? 0);
            this.activeEmployer.CustomerId = Convert.ToUInt32(customer?.Id ?? 0);
            this.activeEmployer.StateId = 0;
            this.activeEmployer.PayFrequencyId = 0;
            this.activeEmployer.IsDirectDep = false;
            this.activeEmployer.IsPrimary = false;
            this.activeEmployer.ProofOfIncome = 0;
            this.activeEmployer.EmployerVerificationOption = 0;
            this.activeEmployer.Type = IncomeType.RegularJob;
            this.activeEmployer.IsActive = true;

            this.addVisible = true;
        }

        /// <summary>
        /// Sets both permission flags from the user's groups and a per-store rule; each early
        /// return leaves both flags false.
        /// </summary>
        private async Task IsPermittedToAddAndEdit()
        {
            User user = await UserService.GetUser();
            List<GroupDomain> userGroups = await this.UserService.GetUserGroups();

            // ReadOnly users cannot add nor edit
            if (userGroups.Any(x => x.Name == "cust_read_only"))
            {
                this.isPermittedToAdd = false;
                this.isPermittedToEdit = false;
                return;
            }

            // Uses the user's own store when set, otherwise the customer's: for example
            // user.StoreId 0 and customer.StoreId 12 evaluates the rule for store 12.
            uint storeId = user.StoreId != 0 ? user.StoreId : customer.StoreId;
            ZenlariaRule canHoEditRule = (await this.RulesService.GetRuleValues(this.RulesService.CustomerRules(), storeId)).FirstOrDefault(x => x.Rule == Rule.CustomerHomeOfficeEditOnly);

            // If the "CustomerHomeOfficeEditOnly" rule is on, only people in the ho_collections group can add/edit.
            if (canHoEditRule != null && Convert.ToBoolean(canHoEditRule.Value))
            {
                // Reached only when the home-office rule value converts to true; users outside
                // that group lose both add and edit here.
                if (!userGroups.Any(x => x.Name == "ho_collections"))
                {
                    this.isPermittedToAdd = false;
                    this.isPermittedToEdit = false;
                    return;
                }
            }

            // Editing requires membership in the cust_employer group.
            this.isPermittedToEdit = userGroups.Any(x => x.Name == "cust_employer");
            // Adding is allowed for everyone who passes the earlier checks, while editing also
            // needs the group tested above, so a user can be able to add yet see no pencil icons.
            this.isPermittedToAdd = true;
        }

        /// <summary>
        /// Sequence numbers are fixed literals that Blazor uses to diff renders; they must stay
        /// constant per call site, and the loop below reuses 35 through 74 for every employer.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Renders nothing until initialization finishes, which keeps the change log dialog
            // from reading customer.Id too early.
            if (!display)
            {
                return;
            }

            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "id", "Employer-CustEmpComp");
            builder.AddAttribute(2, "class", "component");

            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "component-title");
            builder.OpenElement(5, "label");
            builder.AddContent(6, Lang["customer_header_employers_income_sources"].Value);
            builder.CloseElement();

            builder.OpenElement(7, "div");
            builder.AddAttribute(8, "class", "header-buttons");

            // The tooltip attaches by CSS selector, so its target must match the button Id set
            // below.
            builder.OpenComponent<TelerikTooltip>(9);
            builder.AddAttribute(10, "TargetSelector", "#changelog-btn");
            builder.AddAttribute(11, "Position", TooltipPosition.Top);
            builder.CloseComponent();

            builder.OpenComponent<TelerikButton>(12);
            builder.AddAttribute(13, "Id", "changelog-btn");
            builder.AddAttribute(14, "Title", Lang["changelog"].Value);
            builder.AddAttribute(15, "FillMode", "flat");
            builder.AddAttribute(16, "Class", "btn btn-customer-link btn-changelog");
            builder.AddAttribute(17, "Icon", (object)(FontIcon)400);
            // Toggles the change log dialog; the dialog's VisibleChanged callback sets the same
            // flag back when it is closed.
            builder.AddAttribute(18, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => showChangeLog = !showChangeLog));
            builder.CloseComponent();

            // The add icon needs both an editable customer and add permission; the handler repeats
            // the read-only check.
            if (!IsReadonly && isPermittedToAdd)
            {
                builder.OpenComponent<TelerikTooltip>(19);
                builder.AddAttribute(20, "TargetSelector", "#employers-add");
                builder.AddAttribute(21, "Position", TooltipPosition.Top);
                builder.CloseComponent();

                builder.OpenElement(22, "div");
                builder.AddAttribute(23, "id", "employers-add");
                builder.AddAttribute(24, "title", Lang["generic_add"].Value);
                builder.AddAttribute(25, "class", "float-end");
                builder.AddAttribute(26, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, AddEmployer));
                builder.OpenComponent<TelerikFontIcon>(27);
                builder.AddAttribute(28, "Icon", (FontIcon?)(FontIcon)141);
                builder.AddAttribute(29, "class", "clickable");
                builder.CloseComponent();
                builder.CloseElement();
            }

            builder.CloseElement();
            builder.CloseElement();

            // In details view the child component receives this component and the current list and
            // renders instead of the compact list.
            if (DetailsView)
            {
                builder.OpenComponent<CustEmpDetailsComp>(30);
                builder.AddAttribute(31, "CustEmpComp", this);
                builder.AddAttribute(32, "Employers", Employers);
                builder.CloseComponent();
            }
            else
            {
                builder.OpenElement(33, "div");
                builder.AddAttribute(34, "class", "p-2 employer-container");

                // Each employer becomes one row with edit icon, name, amount, pay frequency, pay
                // dates and active marker.
                foreach (EmployerDetail employer in Employers)
                {
                    builder.OpenElement(35, "div");
                    builder.AddAttribute(36, "class", "component-item");

                    builder.OpenElement(37, "div");
                    // Primary employers get an extra CSS class; others get the base classes
                    // followed by a trailing space.
                    builder.AddAttribute(38, "class", "component-piece employer-edit " + (employer.IsPrimary ? "employer-primary" : string.Empty));
                    // The pencil needs both an editable customer and edit permission; the lambda
                    // captures the loop's own employer so each icon edits its row.
                    if (!IsReadonly && isPermittedToEdit)
                    {
                        builder.OpenElement(39, "span");
                        builder.AddAttribute(40, "class", "k-icon k-i-pencil");
                        builder.AddAttribute(41, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => EditEmployer(employer)));
                        builder.CloseElement();
                    }
                    builder.CloseElement();

                    builder.OpenElement(42, "div");
                    builder.AddAttribute(43, "class", "employer-name-container");
                    builder.OpenElement(44, "span");
                    builder.AddAttribute(45, "class", "employer");
                    builder.AddContent(46, employer.Name);
                    builder.CloseElement();
                    builder.CloseElement();

                    builder.OpenElement(47, "div");
                    builder.AddAttribute(48, "class", "employer-amount-container");
                    builder.OpenElement(49, "span");
                    builder.AddAttribute(50, "class", "employer employer-amount");
                    // The "c" format uses the current culture's currency, for example 1500 as
                    // $1,500.00 in en-US; a null amount adds no text.
                    builder.AddContent(51, employer.PayAmount?.ToString("c"));
                    builder.CloseElement();
                    builder.CloseElement();

                    builder.OpenElement(52, "div");
                    builder.AddAttribute(53, "class", "employer-freq-container");
                    builder.OpenElement(54, "span");
                    builder.AddAttribute(55, "class", "employer");
                    builder.AddContent(56, employer.PayFreqName);
                    builder.CloseElement();
                    builder.CloseElement();

                    builder.OpenElement(57, "div");
                    builder.AddAttribute(58, "class", "employer-date-container");
                    builder.OpenElement(59, "span");
                    builder.AddAttribute(60, "class", "employer");
                    // The previous pay date shows alone or as "prev - next"; with only a next date
                    // the cell reads "- next".
                    builder.AddContent(61, employer.PrevPayDate.HasValue ? DateTimeFormatter.ToDateStringDateOnly(employer.PrevPayDate.Value) : string.Empty);
                    builder.CloseElement();
                    if (employer.NextPayDate.HasValue)
                    {
                        builder.OpenElement(62, "span");
                        builder.AddAttribute(63, "class", "employer");
                        builder.AddContent(64, "- ");
                        builder.AddContent(65, DateTimeFormatter.ToDateStringDateOnly(employer.NextPayDate.Value));
                        builder.CloseElement();
                    }
                    builder.CloseElement();

                    builder.OpenElement(66, "div");
                    builder.AddAttribute(67, "class", "component-piece employer-active-container");
                    // The marker's id embeds the employer Id so each tooltip targets only its own
                    // row.
                    if (employer.IsActive == true)
                    {
                        string activeId = "emp-active-" + employer.Id.ToString();
                        builder.OpenComponent<TelerikTooltip>(68);
                        builder.AddAttribute(69, "TargetSelector", "#" + activeId);
                        builder.AddAttribute(70, "Position", TooltipPosition.Top);
                        builder.CloseComponent();

                        builder.OpenElement(71, "span");
                        builder.AddAttribute(72, "id", activeId);
                        builder.AddAttribute(73, "title", Lang["generic_active"].Value);
                        builder.AddContent(74, "A");
                        builder.CloseElement();
                    }
                    builder.CloseElement();

                    builder.CloseElement();
                }

                // The details button appears only when at least one employer is listed.
                if (Employers.Count > 0)
                {
                    builder.OpenComponent<TelerikStackLayout>(75);
                    builder.AddAttribute(76, "Orientation", StackLayoutOrientation.Horizontal);
                    builder.AddAttribute(77, "ChildContent", (RenderFragment)(layoutBuilder =>
                    {
                        layoutBuilder.OpenElement(78, "div");
                        layoutBuilder.AddAttribute(79, "class", "cust-comp-btn-container");
                        layoutBuilder.OpenComponent<TelerikButton>(80);
                        layoutBuilder.AddAttribute(81, "Class", "btn btn-primary float-end");
                        layoutBuilder.AddAttribute(82, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => detailsVisible = true));
                        layoutBuilder.AddAttribute(83, "ChildContent", (RenderFragment)(buttonBuilder =>
                        {
                            buttonBuilder.AddContent(84, Lang["customer_details"].Value);
                        }));
                        layoutBuilder.CloseComponent();
                        layoutBuilder.CloseElement();
                    }));
                    builder.CloseComponent();
                }

                builder.CloseElement();
            }

            builder.CloseElement();

            // The details dialog is always in the tree and shown by detailsVisible; it hosts the
            // same child component as details view, with the current list.
            builder.OpenComponent<TelerikDialog>(85);
            builder.AddAttribute(86, "Title", Lang["customer_employers_details"].Value);
            builder.AddAttribute(87, "Width", "85%;");
            builder.AddAttribute(88, "Visible", detailsVisible);
            builder.AddAttribute(89, "VisibleChanged", EventCallback.Factory.Create<bool>(this, value => detailsVisible = value));
            builder.AddAttribute(90, "DialogContent", (RenderFragment)(dialogBuilder =>
            {
                dialogBuilder.OpenComponent<CustEmpDetailsComp>(91);
                dialogBuilder.AddAttribute(92, "CustEmpComp", this);
                dialogBuilder.AddAttribute(93, "Employers", Employers);
                dialogBuilder.CloseComponent();
            }));
            builder.CloseComponent();

            // Edit and add dialogs are identical apart from title and flag; both bind the editor
            // to activeEmployer and route submit to OnSaveEmployer.
            builder.OpenComponent<TelerikDialog>(94);
            builder.AddAttribute(95, "Title", Lang["customer_edit_employers"].Value);
            builder.AddAttribute(96, "Width", "25rem");
            builder.AddAttribute(97, "Class", "edit-dialog");
            builder.AddAttribute(98, "Visible", editVisible);
            builder.AddAttribute(99, "VisibleChanged", EventCallback.Factory.Create<bool>(this, value => editVisible = value));
            builder.AddAttribute(100, "DialogContent", (RenderFragment)(dialogBuilder =>
            {
                dialogBuilder.OpenComponent<CustEmpEditComp>(101);
                dialogBuilder.AddAttribute(102, "EmployerDetail", activeEmployer);
                dialogBuilder.AddAttribute(103, "OnEmployerDetailValidSubmit", EventCallback.Factory.Create<EmployerDetail>(this, OnSaveEmployer));
                dialogBuilder.CloseComponent();
            }));
            builder.CloseComponent();

            builder.OpenComponent<TelerikDialog>(104);
            builder.AddAttribute(105, "Title", Lang["customer_add_employers"].Value);
            builder.AddAttribute(106, "Width", "25rem");
            builder.AddAttribute(107, "Class", "edit-dialog");
            builder.AddAttribute(108, "Visible", addVisible);
            builder.AddAttribute(109, "VisibleChanged", EventCallback.Factory.Create<bool>(this, value => addVisible = value));
            builder.AddAttribute(110, "DialogContent", (RenderFragment)(dialogBuilder =>
            {
                dialogBuilder.OpenComponent<CustEmpEditComp>(111);
                dialogBuilder.AddAttribute(112, "EmployerDetail", activeEmployer);
                dialogBuilder.AddAttribute(113, "OnEmployerDetailValidSubmit", EventCallback.Factory.Create<EmployerDetail>(this, OnSaveEmployer));
                dialogBuilder.CloseComponent();
            }));
            builder.CloseComponent();

            // The change log dialog lists employer changes for the whole customer, keyed by
            // customer Id with IsAggregate set.
            builder.OpenComponent<TelerikDialog>(114);
            builder.AddAttribute(115, "Width", "45rem");
            builder.AddAttribute(116, "Height", "90vh");
            builder.AddAttribute(117, "Title", Lang["changelog_employer"].Value);
            builder.AddAttribute(118, "Visible", showChangeLog);
            builder.AddAttribute(119, "VisibleChanged", EventCallback.Factory.Create<bool>(this, value => showChangeLog = value));
            builder.AddAttribute(120, "DialogContent", (RenderFragment)(dialogBuilder =>
            {
                dialogBuilder.OpenComponent<ChangeLogUI>(121);
                dialogBuilder.AddAttribute(122, "Topic", ChangeLogTopic.CustomerEmployer);
                // Safe to read here only because display is set after the customer load in
                // OnInitializedAsync.
                dialogBuilder.AddAttribute(123, "RecordId", customer.Id);
                dialogBuilder.AddAttribute(124, "IsAggregate", true);
                dialogBuilder.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
