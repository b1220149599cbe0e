/*
 * Shows one customer's phone numbers as a hand-built Blazor render tree and handles adding,
 * editing, deleting and calling them. OnInitializedAsync loads the user, customer, phone types,
 * phones, store-scoped rules and user groups, and only then sets display so BuildRenderTree emits
 * anything. The add and edit dialogs both host CustPhoneEditComp, passing this component and the
 * shared activePhone field, which is also the record the delete confirmation names and deletes.
 * PhoneSave runs in two passes: the first looks the number up on other records and shows a
 * warning, and HasCheckedExistingPhoneNumber lets the next save go through. A rule read at startup
 * decides whether clicking a number opens the call-log window or a popup page on the LMS site.
 */
using System.Globalization;
using System.Net;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Serilog;
using Telerik.Blazor;
using Telerik.Blazor.Components;
using Telerik.FontIcons;
using Zenlaria.App.Components.ChangeLog;
using Zenlaria.App.Components.Helper;
using Zenlaria.App.Components.Phone;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.App.Components.Workflow;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Shared.Api.Models.Customer;
using Zenlaria.Shared.Api.Models.System;
using Zenlaria.Shared.Api.Models.User;

namespace Zenlaria.App.Components.Customer.Phone;

/// <summary>
/// Builds its markup in BuildRenderTree rather than from a template, so every element needs a
/// literal sequence number, and helper methods wrap their output in regions to keep those numbers
/// unique.
/// </summary>
public class CustPhoneComp : ComponentBase
{
    /// <summary>
    /// Shared by both clickable-number forms in RenderPhone, so a number looks the same whichever
    /// action it starts.
    /// </summary>
    private const string CallLinkStyle = "cursor: pointer; color: #0d6efd; text-decoration: none;";

    [Inject] private IUserService UserService { get; set; } = default!;
    [Inject] private ICustomerService CustomerService { get; set; } = default!;
    [Inject] private ISystemService SystemService { get; set; } = default!;
    [Inject] private IStringLocalizer<Lang> Lang { get; set; } = default!;
    [Inject] private IRulesService RulesService { get; set; } = default!;
    [Inject] private NavigationManager NavigationManager { get; set; } = default!;
    [Inject] private IJSRuntime JSRuntime { get; set; } = default!;

    /// <summary>
    /// Null until OnInitializedAsync loads it, and BuildRenderTree skips the list while it is null;
    /// each save or delete reloads it with GetPhones(true).
    /// </summary>
    private List<CustomerPhone>? Phones { get; set; }

    private bool confirmVisible;
    /// <summary>
    /// Gates BuildRenderTree; it becomes true only at the end of OnInitializedAsync, after every
    /// field the render reads has been loaded.
    /// </summary>
    private bool display;
    private bool addVisible;
    /// <summary>
    /// The record the open dialog works on: a clone of the list item in EditPhone, or a new
    /// prefilled phone in AddPhone. ShowConfirm keeps it, so the delete dialog deletes the phone
    /// that was being edited.
    /// </summary>
    private CustomerPhone activePhone = null!;

    /// <summary>
    /// Bound two-way to the edit dialog's Visible parameter; PhoneSave also reads it to tell edit
    /// mode from add mode.
    /// </summary>
    public bool EditVisible { get; set; }
    /// <summary>
    /// Filled by reference capture when the add dialog renders; PhoneSave uses it only to show the
    /// duplicate-number warning.
    /// </summary>
    public CustPhoneEditComp? AddComp { get; set; }
    public CustPhoneEditComp? EditComp { get; set; }

    [Parameter]
    public CustComp? CustComp { get; set; }
    [Parameter]
    public bool DisplayOnly { get; set; } = false;

    /// <summary>
    /// Read by every mutating method as well as by the render code, so hiding the buttons is not
    /// the only guard. Before Customer is loaded, only DisplayOnly counts.
    /// </summary>
    private bool IsReadOnly
    {
        get
        {
            return DisplayOnly || (Customer?.IsReadOnly ?? false);
        }
    }

    private OptionItem[] PhoneTypes { get; set; } = null!;
    private CustomerModel Customer { get; set; } = null!;
    private User User { get; set; } = null!;
    /// <summary>
    /// Reset to false by EditPhone and AddPhone, so each dialog session checks for duplicates once;
    /// PhoneSave sets it after warning.
    /// </summary>
    private bool HasCheckedExistingPhoneNumber { get; set; }
    /// <summary>
    /// Base URL for the inline popup script that RenderPhone puts on numbers when call-log
    /// workflows are off.
    /// </summary>
    private string oldLmsUrl = null!;
    private List<ZenlariaRule>? rules;
    /// <summary>
    /// The next three fields are fed by the EnableCallLogWorkflows rule; their initial values match
    /// the switch's default case, so a missing rule behaves like an unknown value.
    /// </summary>
    private bool useCallLogWorkflows = false;
    private bool showClassicCallLog = true;
    private bool showCreateCallLog = false;
    /// <summary>
    /// Phone whose call-log window is open; RenderCallLogContent renders LaunchCallLog only while
    /// it has a value.
    /// </summary>
    private uint? callLogPhoneId = null;
    private bool showChangeLog;
    /// <summary>
    /// True only for users in the hide_unhide_customer_attributes group; it reveals hidden phones
    /// in the list.
    /// </summary>
    private bool showHidden;

    /// <summary>
    /// Entry point for saving from the add or edit dialog. On the first attempt of a dialog session
    /// it checks whether the number belongs to another record and, if so, warns and keeps the
    /// dialog open; otherwise, or on the next attempt, it saves, reloads Phones and closes both
    /// dialogs.
    /// </summary>
    public async Task PhoneSave(CustomerPhone phone)
    {
        if (IsReadOnly)
        {
            return;
        }

        // A phone with neither number nor type is treated as nothing entered: both dialogs close
        // and nothing is saved.
        if (phone.Number == null && phone.TypeId == null)
        {
            EditVisible = false;
            addVisible = false;
            StateHasChanged();
            return;
        }

        // Second attempt after a warning: the user has seen the conflict, so the save goes ahead
        // without another lookup.
        if (HasCheckedExistingPhoneNumber)
        {
            await CustomerService.SavePhone(phone);
            Phones = await CustomerService.GetPhones(true);
            EditVisible = false;
            addVisible = false;
            StateHasChanged();
        }
        else
        {
            // Starts empty so that a phone without a number yields no phoneDetail and goes
            // straight to the save branch.
            PhoneDetail[] phoneDetails = Array.Empty<PhoneDetail>();

            if (phone.Number != null)
            {
                phoneDetails = await CustomerService.GetPhoneDetailByPhoneNumber(phone.Number);
            }

            // Only the first match is checked, even if the lookup returns several records.
            var phoneDetail = phoneDetails.Length > 0 ? phoneDetails[0] : null;
            string message = string.Empty;

            // In edit mode, a match whose PhoneId equals the edited phone's Id is the record
            // itself and is not a conflict; in add mode any match is a conflict. Example: editing
            // phone 5, a match on PhoneId 5 saves at once, while a match on PhoneId 9 warns.
            bool phoneInUseElsewhere =
                phoneDetail != null &&
                ((EditVisible &&
                  phoneDetail.PhoneId != activePhone?.Id) ||
                 addVisible);

            if (phoneInUseElsewhere)
            {
                // A match in the user's own store gets a rule-driven message; a match in another
                // store always gets the at-store message.
                if (User?.StoreId == phoneDetail!.StoreId)
                {
                    var allowPhoneUse = false;
                    var cannotAddNumberRule = rules?.Where(x => x.Rule == Zenlaria.Lms.Api.Enumeration.Rules.Rule.CannotUsePhoneMatchingOtherAccountPhone)
                        .FirstOrDefault();

                    // A missing rule or null value leaves allowPhoneUse false, which selects the
                    // linked message below; Convert.ToBoolean throws on a value it cannot parse.
                    if (cannotAddNumberRule?.Value is not null)
                    {
                        allowPhoneUse = Convert.ToBoolean(cannotAddNumberRule.Value);
                    }

                    if (allowPhoneUse)
                    {
                        // The customer name is HTML-encoded because the message is shown as
                        // markup, so characters in the name display as text.
                        message = Lang["phone_number_already_in_use_by_formatstring", WebUtility.HtmlEncode(phoneDetail.CustomerName ?? "")];
                    }
                    else
                    {
                        var encodedName = WebUtility.HtmlEncode(phoneDetail.CustomerName ?? "");
                        // Raw anchor that opens the other customer's page in a new tab; only the
                        // name is encoded, and the id goes into the href as is.
                        var link = $"<a class='customer-link' href='customernew/{phoneDetail.CustomerId}' target='blank'>{encodedName} <span class='k-icon k-i-hyperlink-open-sm'></span></a>";
                        message = Lang["phone_number_already_in_use_by_link_formatstring", link];
                    }
                }
                else
                {
                    message = Lang["phone_number_already_in_use_by_at_store_formatstring", WebUtility.HtmlEncode(phoneDetail.CustomerName ?? "")];
                }

                // CloseAfter 0 turns off auto-close, so the warning stays until the user closes
                // it.
                var notificationModel = new NotificationModel
                {
                    Text = message,
                    ThemeColor = "warning",
                    CloseAfter = 0,
                    Closable = true
                };

                // The warning goes to whichever dialog is open; add is checked first.
                if (addVisible)
                {
                    AddComp?.Notification?.Show(notificationModel);
                }
                else if (EditVisible)
                {
                    EditComp?.Notification?.Show(notificationModel);
                }

                // The visibility flags are left unchanged, so the dialog stays open and pressing
                // save again takes the second-pass branch.
                HasCheckedExistingPhoneNumber = true;
            }
            else
            {
                await CustomerService.SavePhone(phone);
                Phones = await CustomerService.GetPhones(true);
                EditVisible = false;
                addVisible = false;
            }

            StateHasChanged();
        }
    }

    /// <summary>
    /// Swaps the edit dialog for the delete confirmation; activePhone is left as is, so the
    /// confirmation acts on the phone being edited.
    /// </summary>
    public void ShowConfirm()
    {
        confirmVisible = true;
        EditVisible = false;
        StateHasChanged();
    }

    /// <summary>
    /// The order matters: User and Customer must be loaded before storeId is worked out, and
    /// display is set last.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        User = await UserService.GetUser();
        Customer = await CustomerService.GetCustomer();
        var phoneTypes = await SystemService.GetPhoneTypes();
        PhoneTypes = phoneTypes;
        Phones = await CustomerService.GetPhones();

        // A user StoreId of 0 falls back to the customer's store. Example: user store 0, customer
        // store 12 gives rules for store 12; user store 3 gives store 3.
        var storeId = User.StoreId == 0
            ? Customer.StoreId
            : User.StoreId;

        rules = await RulesService.GetRuleValues(RulesService.CustomerRules(), storeId);

        var selectCallLogTypeRule = rules?.Where(x => x.Rule == Zenlaria.Lms.Api.Enumeration.Rules.Rule.EnableCallLogWorkflows).FirstOrDefault();

        if (selectCallLogTypeRule?.Value is not null)
        {
            var selectedValue = Convert.ToString(selectCallLogTypeRule.Value);

            // The rule value is matched as an exact string; any other text falls to the default,
            // classic popup behaviour.
            switch (selectedValue)
            {
                case "Choose Call Log Type":
                    useCallLogWorkflows = true;
                    showClassicCallLog = true;
                    break;
                case "Classic Call Log":
                    useCallLogWorkflows = false;
                    showClassicCallLog = true;
                    break;
                case "Call Log Workflow":
                    useCallLogWorkflows = true;
                    showClassicCallLog = false;
                    break;
                default:
                    useCallLogWorkflows = false;
                    showClassicCallLog = true;
                    break;
            }
        }

        oldLmsUrl = SystemService.GetOldLmsUrl();
        var userGroups = await UserService.GetUserGroups();
        // Any group with this exact name grants it; group membership is read only once, at load.
        showHidden = userGroups.Where(x => x.Name == "hide_unhide_customer_attributes").Any();

        // Setting this last means the first non-empty render already has the user, customer,
        // types, phones and rules it reads.
        display = true;
        StateHasChanged();
    }

    private void EditPhone(CustomerPhone phone)
    {
        if (IsReadOnly)
        {
            return;
        }
        
        // The dialog receives the clone rather than the list item, and the duplicate check is
        // armed again for this session.
        activePhone = phone.Clone();
        EditVisible = true;
        HasCheckedExistingPhoneNumber = false;
    }

    private void AddPhone()
    {
        if (IsReadOnly)
        {
            return;
        }

        // A new phone is tied to the loaded customer and company, with VbtPin set to "0" before
        // the add dialog opens.
        activePhone = new CustomerPhone();
        activePhone.CompanyId = Customer.CompanyId;
        activePhone.CustomerId = Customer.Id;
        activePhone.VbtPin = "0";
        addVisible = true;
        HasCheckedExistingPhoneNumber = false;
    }

    private async Task PhoneDelete(CustomerPhone phone)
    {
        if (IsReadOnly)
        {
            return;
        }

        // After the delete the list is reloaded and the confirmation closed; the edit dialog stays
        // closed because ShowConfirm already hid it.
        await CustomerService.DeletePhone(phone);
        Phones = await CustomerService.GetPhones(true);
        confirmVisible = false;
        StateHasChanged();
    }

    private void PhoneDeleteCancel()
    {
        // Undoes ShowConfirm: the confirmation closes and the edit dialog reopens on the same
        // activePhone.
        confirmVisible = false;
        EditVisible = true;
    }

    private void OnCreateCallLog(uint? phoneId)
    {
        System.Console.WriteLine($"On Create Call Log: {phoneId.GetValueOrDefault()}");
        // Setting the id before opening the window means LaunchCallLog is rendered when the window
        // becomes visible.
        callLogPhoneId = phoneId;
        showCreateCallLog = true;
    }

    private void OnCreateCallLogCancel()
    {
        System.Console.WriteLine("On Create Call Oog Cancel");
        showCreateCallLog = false;
        // Clearing the id removes LaunchCallLog from the window content, so the next open starts
        // fresh.
        callLogPhoneId = null;
    }

    /// <summary>
    /// Called by LaunchCallLog once a workflow exists: the window closes and the browser navigates
    /// to that workflow's URL, built for the customer tab; false means no full page reload.
    /// </summary>
    private void OnWorkflowCreated(uint workflowId)
    {
        System.Console.WriteLine($"On Create Call Log Workflow Created: {workflowId}");
        showCreateCallLog = false;

        if (Customer is not null)
        {
            var workflowNav = new WorkflowNavigator();
            NavigationManager.NavigateTo(workflowNav.GetOpenWorkflowUrl(Customer.Id, workflowId, WorkflowNavigatorQueueSource.CustomerTab), false);
        }
    }

    /// <summary>
    /// Opens the call page on the LMS site through JS interop. The window name includes the
    /// customer id, so browsers reuse one popup per customer.
    /// </summary>
    private async Task OnOpenClassicalCallLog(uint customerPhoneId)
    {
        if (Customer is not null)
        {
            var lmsUrlBase = SystemService.GetOldLmsUrl();
            var url = $"{lmsUrlBase}/customer/actionhost.aspx?ha=call-customer&cid={Customer.Id}&pid={customerPhoneId}";
            var windowName = $"Call-{Customer.Id}";
            await JSRuntime.InvokeVoidAsync("window.open", url, windowName, "width=770,height=725");
        }

        showCreateCallLog = false;
    }

    /// <summary>
    /// Renders nothing until initialization finishes. The dialogs and window are always in the
    /// tree; their Visible parameters decide whether they show.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        if (!display)
        {
            return;
        }

        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "id", "Phone-CustPhoneComp");
        builder.AddAttribute(2, "class", "component");

        // Header with change log and add buttons
        builder.OpenElement(3, "div");
        builder.AddAttribute(4, "class", "component-title");
        builder.OpenElement(5, "label");
        builder.AddContent(6, Lang["customer_header_phone_numbers"].Value);
        builder.CloseElement();
        builder.OpenElement(7, "div");
        builder.AddAttribute(8, "class", "header-buttons");
        // The tooltip finds its target by CSS selector, so it must match the Id given to the
        // button below.
        RenderTooltip(builder, 9, "#changelog-btn");
        builder.OpenComponent<TelerikButton>(10);
        builder.AddComponentParameter(11, "Id", "changelog-btn");
        builder.AddComponentParameter(12, "Title", Lang["changelog"].Value);
        builder.AddComponentParameter(13, "FillMode", "flat");
        builder.AddComponentParameter(14, "Class", "btn btn-customer-link btn-changelog");
        builder.AddComponentParameter(15, "Icon", FontIcon.ClockArrowRotate);
        // The handler only flips the flag; the change log dialog further down reads it as its
        // Visible value.
        builder.AddComponentParameter(16, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => { showChangeLog = !showChangeLog; }));
        builder.CloseComponent();

        // The add icon is left out in read-only mode, and AddPhone checks IsReadOnly again on its
        // own.
        if (!IsReadOnly)
        {
            RenderTooltip(builder, 17, "#phone-add");
            builder.OpenElement(18, "div");
            builder.AddAttribute(19, "id", "phone-add");
            builder.AddAttribute(20, "title", Lang["generic_add"].Value);
            builder.AddAttribute(21, "class", "float-end");
            builder.AddAttribute(22, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, AddPhone));
            builder.OpenComponent<TelerikFontIcon>(23);
            builder.AddComponentParameter(24, "Icon", (FontIcon?)FontIcon.Plus);
            builder.AddComponentParameter(25, "class", "clickable");
            builder.CloseComponent();
            builder.CloseElement();
        }

        // Closes the header-buttons div, then the title div.
        builder.CloseElement();
        builder.CloseElement();

        // Phone list
        builder.OpenElement(26, "div");
        builder.AddAttribute(27, "class", "p-2");
        builder.AddAttribute(28, "style", "margin-bottom: 0;");

        if (Phones != null)
        {
            foreach (var item in Phones)
            {
                // Hidden phones are skipped unless the user may see them; RenderPhone greys their
                // text.
                if (!item.IsHidden || showHidden)
                {
                    // Every phone uses sequence 29, but RenderPhone opens a region, so each item's
                    // inner numbers are scoped to it.
                    RenderPhone(builder, 29, item);
                }
            }
        }

        builder.CloseElement();

        // Edit dialog
        builder.OpenComponent<TelerikDialog>(30);
        builder.AddComponentParameter(31, "Title", Lang["customer_edit_phone_number"].Value);
        builder.AddComponentParameter(32, "Width", "25rem");
        builder.AddComponentParameter(33, "Class", "phone-edit-dialog");
        builder.AddComponentParameter(34, "Visible", EditVisible);
        // Writing the dialog's own close back into EditVisible keeps the field in step with what
        // is on screen.
        builder.AddComponentParameter(35, "VisibleChanged", EventCallback.Factory.Create<bool>(this, (bool value) => { EditVisible = value; }));
        // The capture lambda stores the rendered editor in EditComp, which PhoneSave later uses
        // for its warning.
        builder.AddAttribute(36, "DialogContent", RenderPhoneEdit(component => EditComp = component));
        builder.CloseComponent();

        // Add dialog
        builder.OpenComponent<TelerikDialog>(37);
        builder.AddComponentParameter(38, "Title", Lang["customer_add_phone_number"].Value);
        builder.AddComponentParameter(39, "Width", "25rem");
        builder.AddComponentParameter(40, "Class", "phone-edit-dialog");
        builder.AddComponentParameter(41, "Visible", addVisible);
        builder.AddComponentParameter(42, "VisibleChanged", EventCallback.Factory.Create<bool>(this, (bool value) => { addVisible = value; }));
        // Same editor as the edit dialog, but captured into AddComp.
        builder.AddAttribute(43, "DialogContent", RenderPhoneEdit(component => AddComp = component));
        builder.CloseComponent();

        // Delete confirmation dialog
        builder.OpenComponent<TelerikDialog>(44);
        builder.AddComponentParameter(45, "Title", Lang["customer_phone_confirm_delete"].Value);
        builder.AddComponentParameter(46, "Width", "25rem");
        builder.AddComponentParameter(47, "Class", "edit-dialog");
        builder.AddComponentParameter(48, "Visible", confirmVisible);
        builder.AddComponentParameter(49, "VisibleChanged", EventCallback.Factory.Create<bool>(this, (bool value) => { confirmVisible = value; }));
        // Reads activePhone at render time, so the confirmation names whichever phone ShowConfirm
        // left there.
        builder.AddAttribute(50, "DialogContent", (RenderFragment)RenderDeleteConfirm);
        builder.CloseComponent();

        // Call log window
        builder.OpenComponent<TelerikWindow>(51);
        builder.AddComponentParameter(52, "Modal", true);
        builder.AddComponentParameter(53, "Draggable", true);
        builder.AddComponentParameter(54, "Resizable", false);
        builder.AddComponentParameter(55, "Visible", showCreateCallLog);
        // Clicking outside does not close the window; it closes only through the LaunchCallLog
        // callbacks.
        builder.AddComponentParameter(56, "CloseOnOverlayClick", false);
        builder.AddComponentParameter(57, "Class", "action-window");
        builder.AddComponentParameter(58, "Width", "445px");
        builder.AddComponentParameter(59, "Height", "160px");
        builder.AddAttribute(60, "WindowTitle", (RenderFragment)(title => title.AddContent(0, Lang["launchcalllog_selectworkflow_title"].Value)));
        builder.AddAttribute(61, "WindowContent", (RenderFragment)RenderCallLogContent);
        builder.CloseComponent();

        // Change log dialog
        builder.OpenComponent<TelerikDialog>(62);
        builder.AddComponentParameter(63, "Width", "45rem");
        builder.AddComponentParameter(64, "Height", "90vh");
        builder.AddComponentParameter(65, "Title", Lang["changelog_phone"].Value);
        builder.AddComponentParameter(66, "Visible", showChangeLog);
        builder.AddComponentParameter(67, "VisibleChanged", EventCallback.Factory.Create<bool>(this, (bool value) => { showChangeLog = value; }));
        builder.AddAttribute(68, "DialogContent", (RenderFragment)(content =>
        {
            content.OpenComponent<ChangeLogUI>(0);
            content.AddComponentParameter(1, "Topic", ChangeLogTopic.CustomerPhone);
            // RecordId is the customer's Id with IsAggregate true, and the topic is the
            // customer-phone change log.
            content.AddComponentParameter(2, "RecordId", Customer.Id);
            content.AddComponentParameter(3, "IsAggregate", true);
            content.CloseComponent();
        }));
        builder.CloseComponent();

        builder.CloseElement();
    }

    /// <summary>
    /// One grid row per phone: marker and edit icon, formatted number, type name, then flag labels.
    /// The caller's sequence opens a region, so the inner numbers may repeat across rows.
    /// </summary>
    private void RenderPhone(RenderTreeBuilder builder, int sequence, CustomerPhone item)
    {
        builder.OpenRegion(sequence);
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "component-item");
        builder.AddAttribute(2, "style", "padding-left: 0;");
        builder.OpenElement(3, "div");
        builder.AddAttribute(4, "style", "display: grid; grid-template-columns: 1.25rem 6fr 3fr 6fr;");

        // Primary marker and edit icon
        var backgroundColor = item.IsPrimary ? "green" : "none";
        var iconColor = item.IsPrimary ? "var(--font-color-1)" : "var(--font-color-2)";
        builder.OpenElement(5, "div");
        builder.AddAttribute(6, "style", "grid-column: 1;");
        builder.OpenElement(7, "div");
        builder.AddAttribute(8, "class", "component-piece");
        builder.AddAttribute(9, "style", $"text-align: center; display: table; background-color: {backgroundColor}; border-radius: 4px 0 0 4px; border-right: 1px solid var(--accent-4); text-align: center;");

        // The pencil is left out in read-only mode; it opens the edit dialog on this row's phone.
        if (!IsReadOnly)
        {
            builder.OpenElement(10, "span");
            builder.AddAttribute(11, "class", "k-icon k-i-pencil");
            builder.AddAttribute(12, "style", $"font-size: small; color: {iconColor}");
            builder.AddAttribute(13, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => EditPhone(item)));
            builder.CloseElement();
        }

        builder.CloseElement();
        builder.CloseElement();

        // Number
        builder.OpenElement(14, "div");
        builder.AddAttribute(15, "style", "grid-column: 2;");
        builder.OpenElement(16, "div");
        builder.AddAttribute(17, "style", "border-right: 1px solid var(--accent-4); text-align: center;");

        ILogger logger = Log.Logger;
        // The display text depends on the current culture, the phone's DNC flag and the user, and
        // is the same in each of the three branches below.
        var number = new PhoneNumber(item.Number, CultureInfo.CurrentCulture, logger)
            .FormattedDisplay(CultureInfo.CurrentCulture, item.Dnc, false, User, logger);

        // DNC and hidden numbers are plain text and cannot be clicked. Otherwise the rule decides:
        // with workflows on, the click opens the call-log window; with them off, an inline script
        // opens the popup.
        if (item.Dnc || item.IsHidden)
        {
            builder.OpenElement(18, "span");
            if (item.IsHidden)
            {
                builder.AddAttribute(19, "style", "color: gray;");
            }
            builder.AddContent(20, number);
            builder.CloseElement();
        }
        else if (useCallLogWorkflows)
        {
            builder.OpenElement(21, "a");
            builder.AddAttribute(22, "style", CallLinkStyle);
            // The default click action is suppressed, so the anchor only runs the Blazor handler.
            builder.AddEventPreventDefaultAttribute(23, "onclick", true);
            builder.AddAttribute(24, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => OnCreateCallLog(item.Id)));
            builder.AddContent(25, number);
            builder.CloseElement();
        }
        else
        {
            var customerId = Customer?.Id;
            builder.OpenElement(26, "a");
            builder.AddAttribute(27, "style", CallLinkStyle);
            // This onclick is a plain string of JavaScript run by the browser, not a Blazor event;
            // if Customer is null, customerId interpolates as empty.
            builder.AddAttribute(28, "onclick", $"window.open('{oldLmsUrl}/customer/actionhost.aspx?ha=call-customer&cid={customerId}&pid={item.Id}', 'Call-{customerId}', 'width=770,height=725')");
            builder.AddContent(29, number);
            builder.CloseElement();
        }

        builder.CloseElement();
        builder.CloseElement();

        // Phone type
        builder.OpenElement(30, "div");
        builder.AddAttribute(31, "style", "grid-column: 3;");
        builder.OpenElement(32, "div");
        builder.AddAttribute(33, "style", "border-right: 1px solid var(--accent-4); text-align: center;");

        // The phone type is looked up by TypeId among the loaded options; an unknown id shows an
        // empty cell.
        var phoneType = PhoneTypes?
            .Where(x => x.OptionItemId == item.TypeId)
            .Select(x => x.Item)
            .FirstOrDefault() ?? string.Empty;

        builder.OpenElement(34, "span");
        if (item.IsHidden)
        {
            builder.AddAttribute(35, "style", "color: gray;");
        }
        builder.AddContent(36, phoneType);
        builder.CloseElement();

        builder.CloseElement();
        builder.CloseElement();

        // Flags
        builder.OpenElement(37, "div");
        builder.AddAttribute(38, "style", "grid-column: 4;");
        builder.OpenElement(39, "div");
        builder.AddAttribute(40, "style", "text-align: center;");
        builder.OpenElement(41, "span");

        if (item.IsVerified)
        {
            // VBT is static markup without a tooltip, unlike the other labels.
            builder.AddMarkupContent(42, "<span style=\"color: green; margin: 0 .15rem;\">VBT</span>");
        }

        if (item.Dnc)
        {
            // Ids include the phone id so each label's tooltip targets only its own row.
            RenderPhoneFlag(builder, 43, $"phone-dnc-{item.Id}", Lang["generic_do_not_call"].Value, "DNC");
        }

        if (item.Dnt)
        {
            RenderPhoneFlag(builder, 44, $"phone-dnt-{item.Id}", Lang["generic_do_not_text"].Value, "DNT");
        }

        if (item.IsBad)
        {
            RenderPhoneFlag(builder, 45, $"phone-bad-{item.Id}", Lang["generic_bad"].Value, "BAD");
        }

        // Closes the flags span, the cell divs, the grid div and the row div, then the region
        // opened at the top.
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseRegion();
    }

    /// <summary>
    /// Wraps a tooltip and its red label in one region, so a caller uses a single sequence number
    /// however often it runs.
    /// </summary>
    private static void RenderPhoneFlag(RenderTreeBuilder builder, int sequence, string id, string title, string text)
    {
        builder.OpenRegion(sequence);
        RenderTooltip(builder, 0, $"#{id}");
        builder.OpenElement(1, "span");
        builder.AddAttribute(2, "id", id);
        builder.AddAttribute(3, "style", "color: red; margin: 0 .15rem;");
        builder.AddAttribute(4, "title", title);
        builder.AddContent(5, text);
        builder.CloseElement();
        builder.CloseRegion();
    }

    /// <summary>
    /// The region lets a tooltip sit at one caller sequence, both in BuildRenderTree and inside
    /// RenderPhoneFlag.
    /// </summary>
    private static void RenderTooltip(RenderTreeBuilder builder, int sequence, string targetSelector)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<TelerikTooltip>(0);
        builder.AddComponentParameter(1, "TargetSelector", targetSelector);
        builder.AddComponentParameter(2, "Position", TooltipPosition.Top);
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// Returns a fragment rather than rendering at once, so activePhone and PhoneTypes are read
    /// each time the dialog renders, and both dialogs can share it with different capture targets.
    /// </summary>
    private RenderFragment RenderPhoneEdit(Action<CustPhoneEditComp> captureReference) => content =>
    {
        content.OpenComponent<CustPhoneEditComp>(0);
        content.AddComponentParameter(1, "CustPhoneComp", this);
        content.AddComponentParameter(2, "ActivePhone", activePhone);
        content.AddComponentParameter(3, "PhoneTypes", PhoneTypes);
        // The cast lets the caller's delegate take the editor's own type.
        content.AddComponentReferenceCapture(4, component => captureReference((CustPhoneEditComp)component));
        content.CloseComponent();
    };

    private void RenderDeleteConfirm(RenderTreeBuilder content)
    {
        content.OpenElement(0, "span");
        // The number comes from activePhone at render time.
        content.AddContent(1, $"Are you sure you want to delete {activePhone.Number}?");
        content.CloseElement();

        content.OpenElement(2, "div");
        content.AddAttribute(3, "style", "display: grid; grid-template-columns: 1fr 1fr; width: 100%; margin-top: 1rem;");

        content.OpenElement(4, "div");
        content.AddAttribute(5, "style", "grid-column: 1");
        content.OpenComponent<TelerikButton>(6);
        content.AddComponentParameter(7, "ButtonType", ButtonType.Button);
        content.AddComponentParameter(8, "Class", "btn btn-action btn-cancel");
        content.AddComponentParameter(9, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, PhoneDeleteCancel));
        content.AddAttribute(10, "ChildContent", (RenderFragment)(label => label.AddContent(0, Lang["generic_cancel_label"].Value)));
        content.CloseComponent();
        content.CloseElement();

        content.OpenElement(11, "div");
        content.AddAttribute(12, "style", "grid-column: 2");
        content.OpenComponent<TelerikButton>(13);
        content.AddComponentParameter(14, "ButtonType", ButtonType.Button);
        content.AddComponentParameter(15, "Class", "btn btn-action btn-danger float-end");
        // The lambda reads activePhone when clicked, not when rendered.
        content.AddComponentParameter(16, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => PhoneDelete(activePhone)));
        content.AddAttribute(17, "ChildContent", (RenderFragment)(label => label.AddContent(0, Lang["generic_delete_label"].Value)));
        content.CloseComponent();
        content.CloseElement();

        content.CloseElement();
    }

    /// <summary>
    /// Content of the call-log window; it shows an error text without a customer and hosts
    /// LaunchCallLog when a phone is chosen.
    /// </summary>
    private void RenderCallLogContent(RenderTreeBuilder content)
    {
        if (Customer is null)
        {
            content.AddContent(0, Lang["launchcalllog_window_error_nocustomer"].Value);
        }

        if (callLogPhoneId.HasValue)
        {
            content.OpenComponent<LaunchCallLog>(1);
            content.AddComponentParameter(2, "CustomerId", Customer.Id);
            // LaunchCallLog gets the phone id plus three callbacks: cancel, workflow created and
            // open classic call log, each leading back into this component.
            content.AddComponentParameter(3, "CustomerPhoneNumberId", callLogPhoneId);
            content.AddComponentParameter(4, "ShowClassicCallLog", showClassicCallLog);
            content.AddComponentParameter(5, "OnCancel", EventCallback.Factory.Create(this, OnCreateCallLogCancel));
            content.AddComponentParameter(6, "OnWorkflowCreated", EventCallback.Factory.Create<uint>(this, OnWorkflowCreated));
            content.AddComponentParameter(7, "OnOpenClassicalCallLog", EventCallback.Factory.Create<uint>(this, OnOpenClassicalCallLog));
            content.CloseComponent();
        }
    }
}
