/*
 * Shows a customer's general information panel as a hand-built Blazor render tree, with four
 * Telerik dialogs for editing, details, legal status and the change log. OnInitializedAsync loads
 * the user, customer, details, loans, loan history, online usernames and store through the
 * injected services. It turns the loans and usernames into display strings, sets Display so
 * BuildRenderTree starts drawing, and then loads the rest of the data, which only the dialogs use.
 * Each dialog's visibility is a boolean field that buttons set or flip and that the dialog's
 * VisibleChanged writes back. The edit dialog reports back through EditCustomer, which reloads the
 * customer data, closes the dialog, awaits the parent CustComp's UpdateStatus and re-renders.
 */
namespace Zenlaria.App.Components.Customer.General_Information;

using System.Globalization;
using Customer;
using Enumeration;
using Helper;
using Lms.Api.Utility.ExtensionMethods;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using ResourceFiles;
using Services;
using Shared.Api.Models.Customer;
using Shared.Api.Models.Store;
using Shared.Api.Models.System;
using Shared.Api.Models.User;
using Telerik.Blazor;
using Telerik.Blazor.Components;
using Telerik.FontIcons;
using Telerik.SvgIcons;
using ChangeLogTopic = Lms.Api.Enumeration.ChangeLogTopic;
using CustomerStatus = Lms.Api.Enumeration.Customer.CustomerStatus;
using CustomerType = Lms.Api.Enumeration.CustomerType;
using NINType = Lms.Api.Enumeration.Customer.NINType;

/// <summary>
/// All loaded customer data lives in private properties, so the child dialogs only see what
/// BuildRenderTree passes them as parameters on each render.
/// </summary>
public class CustInfoComp : ComponentBase
{
    [Parameter] public bool Collapsed { get; set; }
    
    [Parameter] public required CustComp CustComp { get; set; } //Retrieve parent component that will be passed into child

    [Inject] private ISystemService SystemService { get; set; } = null!;
    [Inject] private ICustomerService CustomerService { get; set; } = null!;
    [Inject] private IStoreService StoreService { get; set; } = null!;
    [Inject] private IUserService UserService { get; set; } = null!;
    [Inject] private IStringLocalizer<Lang> Lang { get; set; } = null!;
    /// <summary>
    /// Gate for BuildRenderTree: it stays false until the first batch of data in OnInitializedAsync
    /// is loaded, so nothing is drawn before Customer and CustomerDetails are set.
    /// </summary>
    private bool Display { get; set; }
    private bool DetailsVisible { get; set; }
    private bool EditVisible { get; set; }
    private bool LegalVisible { get; set; }
    private bool LegalStatusChanged { get; set; }
    private bool IsLegal { get; set; }
    private User? User { get; set; }
    private CustomerModel? Customer { get; set; }
    /// <summary>
    /// Shared by SetOpenLateLoans and by the edit and legal dialogs; it must be non-null when
    /// SetOpenLateLoans runs, because the loop reads it directly.
    /// </summary>
    private List<History>? Loans { get; set; }
    private LoanHistory? LoanHistory { get; set; }
    /// <summary>
    /// Bound to the change log dialog's Visible parameter; the header clock button flips it and the
    /// dialog's VisibleChanged writes back the closed state.
    /// </summary>
    private bool showChangeLog;
    /// <summary>
    /// Reference date for lateness in SetOpenLateLoans; OnInitializedAsync loads it before that
    /// method is called.
    /// </summary>
    private DateTime StoreBusinessDate { get; set; }
    private Store? Store { get; set; }
    private CustomerDetails CustomerDetails { get; set; } = new();
    private CustomerDemographics? CustomerDemographics { get; set; }
    /// <summary>
    /// Starts as a plain new instance and is replaced by the rendered details child through the
    /// reference capture in BuildRenderTree.
    /// </summary>
    private CustInfoDetailsComp CustDetailsComp { get; set; } = new();
    private CustomerDetails? ReferredCustomer { get; set; }
    private CustomerMilitary? CustomerMilitary { get; set; }
    private List<ZenlariaTimezone>? Timezones { get; set; }
    private string? OnlineUsernamesString { get; set; }
    /// <summary>
    /// OpenLoans and LateLoans hold HTML fragments built by SetOpenLateLoans and rendered as raw
    /// markup; they are null until that method runs and hold at least an N/A label afterwards.
    /// </summary>
    private string? OpenLoans { get; set; }
    private string? LateLoans { get; set; }
    private List<OnlineUsername>? OnlineUsernames { get; set; }
    /// <summary>
    /// True only when User is loaded, has a Groups list, and one group's Name equals Show_full_SSN
    /// exactly (ordinal, case-sensitive). It is recomputed on every read, so it follows any later
    /// change to User.
    /// </summary>
    private bool AllowUnhide
    {
        get
        {
            return User?.Groups?.Any(x => x.Name == "Show_full_SSN") == true;
        }
    }
    private string? HeardAboutText { get; set; }
    private string? UpdatedBy { get; set; }
    /// <summary>
    /// Flipped by the NIN eye button; it has effect only together with AllowUnhide, because
    /// FormatNIN receives AllowUnhide &amp;&amp; unhide.
    /// </summary>
    private bool unhide;
    /// <summary>
    /// Null until OnInitializedAsync sets it; it is passed unchanged to both the edit and details
    /// dialogs.
    /// </summary>
    private bool? DemographicsEnabled { get; set; }

    //Receiving data sent from child component to the parent component
    public async Task EditCustomer(Dictionary<uint, string>? customerInfo)
    {
        // A null dictionary skips the SetCustomerData call and only reloads. Otherwise only the
        // first entry's key is used as the customer id and its value is ignored; an empty
        // dictionary yields a default pair whose key is 0.
        if (customerInfo != null)
        {
            //Send request to update customer information in local storage
            var customerUpdated = customerInfo.FirstOrDefault();
            var customerUpdatedId = customerUpdated.Key;
            await CustomerService.SetCustomerData(customerUpdatedId, false, true);
        }
        //update parent component based on new values in local storage
        Customer = await CustomerService.GetCustomer(true);
        CustomerDetails = await CustomerService.GetCustomerDetails(true);
        CustomerDemographics = await CustomerService.GetCustomerDemographics(true);
        Loans = await CustomerService.GetCustomerLoans(true);
        LoanHistory = await CustomerService.GetLoanHistory(true);
        OnlineUsernames = await CustomerService.GetOnlineUsernames(true);
        SetOnlineUsernamesString();

        // A StoreId of 0 skips the lookup, and Store keeps whatever value it already had.
        if (Customer.StoreId > 0)
        {
            Store = await StoreService.GetStoreDetails(Customer.StoreId);
        }

        // Cleared first so that a referrer removed during the edit leaves no earlier referred
        // customer behind; OnInitializedAsync needs no reset because the property starts null.
        ReferredCustomer = null;
        if (!String.IsNullOrWhiteSpace(CustomerDetails.ReferrerId))
        {
            ReferredCustomer = await CustomerService.GetCustomerDetailsByReferrer(CustomerDetails.ReferrerId, false);
        }

        // Both null and 0 count as no answer and give N/A; otherwise the request names table
        // opt_item, compare field id and text field item, and the returned text is stored as is.
        if (CustomerDetails.HeardAboutId != null && CustomerDetails.HeardAboutId != 0)
        {
            var heardRequest = new FieldValueRequest
            {
                Table = "opt_item",
                CompareField = "id",
                CompareValue = CustomerDetails.HeardAboutId,
                DataTextField = "item"
            };
            HeardAboutText = await CustomerService.GetFieldValue(heardRequest);
        }
        else
        {
            HeardAboutText = "N/A";
        }

        // Setting EditVisible false closes the edit dialog on the next render. UpdateStatus on the
        // parent is awaited before StateHasChanged, so the parent is updated before this component
        // draws again.
        EditVisible = false;
        await CustComp.UpdateStatus();
        StateHasChanged(); //Manually re-render component to send new data to Edit component
    }

    /// <summary>
    /// The order matters: User must be set before LoadEditItems reads its groups, and Loans and
    /// StoreBusinessDate must be set before SetOpenLateLoans compares them.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        User = await UserService.GetUser();
        Customer = await CustomerService.GetCustomer(false); //Retrieve customer data from local storage
        CustomerDetails = await CustomerService.GetCustomerDetails(false);
        // If the service returns null, Convert.ToDateTime gives DateTime.MinValue; no due date is
        // earlier than that, so every loan is then listed as open.
        StoreBusinessDate = Convert.ToDateTime(await CustomerService.GetStoreBusinessDate(false));
        Loans = await CustomerService.GetCustomerLoans(false);
        LoanHistory = await CustomerService.GetLoanHistory(false);
        OnlineUsernames = await CustomerService.GetOnlineUsernames(false);
        SetOnlineUsernamesString();
        if (Customer.StoreId > 0)
        {
            Store = await StoreService.GetStoreDetails(Customer.StoreId);
        }
        SetOpenLateLoans();
        // Display plus the explicit StateHasChanged lets the grid appear before the remaining
        // awaits. Everything loaded after this point only feeds the dialogs, and Blazor re-renders
        // again once OnInitializedAsync completes.
        Display = true;
        StateHasChanged(); //Makes HTML load before we call other service methods

        await LoadEditItems();

        // A null IsMilitary converts to false, so the military details call is skipped and
        // CustomerMilitary stays null for the details dialog.
        if (Convert.ToBoolean(CustomerDetails.IsMilitary))
        {
            CustomerMilitary = await CustomerService.GetCustomerMilitaryDetails();
        }

        // Demographics are fetched only when this check returns true; otherwise
        // CustomerDemographics stays null.
        DemographicsEnabled = await CustomerService.CheckDemographicsEnabled(false);
        if ((bool)DemographicsEnabled)
        {
            CustomerDemographics = await CustomerService.GetCustomerDemographics(false);
        }

        // Left null when ReferrerId is null, empty or whitespace.
        if (!String.IsNullOrWhiteSpace(CustomerDetails.ReferrerId))
        {
            ReferredCustomer = await CustomerService.GetCustomerDetailsByReferrer(CustomerDetails.ReferrerId, false);
        }

        if (CustomerDetails.HeardAboutId != null && CustomerDetails.HeardAboutId != 0)
        {
            var heardRequest = new FieldValueRequest
            {
                Table = "opt_item",
                CompareField = "id",
                CompareValue = CustomerDetails.HeardAboutId,
                DataTextField = "item"
            };
            HeardAboutText = await CustomerService.GetFieldValue(heardRequest);
        }
        else
        {
            HeardAboutText = "N/A";
        }

        // Same lookup pattern as HeardAboutText: null or 0 gives N/A, otherwise table users,
        // compare field id and text field full_name.
        if (CustomerDetails.LastUpdateId != null && CustomerDetails.LastUpdateId != 0)
        {
            var updaterequest = new FieldValueRequest
            {
                Table = "users",
                CompareField = "id",
                CompareValue = CustomerDetails.LastUpdateId,
                DataTextField = "full_name"
            };
            UpdatedBy = await CustomerService.GetFieldValue(updaterequest);
        }
        else
        {
            UpdatedBy = "N/A";
        }

        // Loaded last because only the details dialog uses it.
        Timezones = await CustomerService.GetTimezones(false);
    }

    /// <summary>
    /// Sorts each loan by comparing EffectiveDueDate with StoreBusinessDate: a strictly earlier due
    /// date is late, and an equal or later one is open. Each entry is a link to the loan action
    /// page in a new tab with the hdr id in the query, followed by the balance as currency in the
    /// current culture and the due date as MM/dd/yyyy. It appends to OpenLoans and LateLoans, which
    /// start null.
    /// </summary>
    protected void SetOpenLateLoans()
    {
        foreach (var loan in Loans)
        {
            if (loan.EffectiveDueDate < StoreBusinessDate)
            {
                // Late entries are red and add the day count. For example, a due date ten days
                // before the business date, both at midnight, shows (10); TotalDays keeps
                // fractions, so a due date at noon on that day shows (9.5).
                LateLoans +=
                    $"<a href='/loan/action?hid={loan.HdrId}' target='_blank'>{loan.LoanId}</a>" +
                    $"<br /><label style='color: red;'>{loan.Balance.ToString("c")} - {loan.EffectiveDueDate.ToString("MM/dd/yyyy")} " +
                    $"({StoreBusinessDate.Subtract(loan.EffectiveDueDate).TotalDays})</label><br />";
            }
            else
            {
                OpenLoans +=
                    $"<a href='/loan/action?hid={loan.HdrId}' target='_blank'>{loan.LoanId}</a>" +
                    $"<br /><label>{loan.Balance.ToString("c")} - {loan.EffectiveDueDate.ToString("MM/dd/yyyy")}</label><br />";
            }
        }
        // A side with no loans gets a literal N/A label rather than staying null; this text is
        // fixed, unlike the localized N/A used elsewhere in the grid.
        if (LateLoans == null)
        {
            LateLoans = "<label>N/A</label>";
        }
        if (OpenLoans == null)
        {
            OpenLoans = "<label>N/A</label>";
        }
    }

    /// <summary>
    /// Joins usernames with ", ", keeping only the first occurrence of each (ordinal comparison)
    /// and the list order. For example, a, b, a gives "a, b".
    /// </summary>
    private void SetOnlineUsernamesString()
    {
        OnlineUsernamesString = String.Empty;
        //HashSet prevents duplicates
        var uniqueUsernames = new HashSet<string>();

        // OnlineUsernames is loaded just before each call and is read here without a null check.
        foreach (var username in OnlineUsernames)
        {
            if (!uniqueUsernames.Contains(username.Username))
            {
                if (!String.IsNullOrEmpty(OnlineUsernamesString))
                {
                    OnlineUsernamesString += ", ";
                }
                OnlineUsernamesString += username.Username;
                uniqueUsernames.Add(username.Username);
            }
        }
        // An empty list, or names that are all empty or whitespace, leaves a blank string, which
        // becomes N/A.
        if (String.IsNullOrWhiteSpace(OnlineUsernamesString))
        {
            OnlineUsernamesString = "N/A";
        }
    }

    //To pass along onto the edit dialog
    private async Task LoadEditItems()
    {
        // Starts all five fetches at once and waits for all of them; the results are not stored by
        // this component, and a fault in any call is rethrown here. User must already be loaded,
        // since its Groups list is read to pass true only for a group named admin.
        await Task.WhenAll(
            SystemService.GetSuffixes(),
            SystemService.GetMaritalStatuses(),
            SystemService.GetLanguages(),
            StoreService.GetStoreList(),
            CustomerService.GetStatuses(User.Groups.Any(x => x.Name == "admin"))
        );
    }

    /// <summary>
    /// Flips LegalVisible. Both the edit child and the legal child receive it as ShowLegalDialog,
    /// so either one can open or close the legal dialog; the bool those callbacks carry is ignored.
    /// </summary>
    private void ToggleLegalDialog()
    {
        if (LegalVisible)
        {
            LegalVisible = false;
        }
        else
        {
            LegalVisible = true;
        }
    }

    private void ToggleEditDialog()
    {
        if (EditVisible)
        {
            EditVisible = false;
        }
        else
        {
            EditVisible = true;
        }
    }

    /// <summary>
    /// SetIsLegal and SetIsntLegal are given to the edit child as bool callbacks whose argument is
    /// ignored; IsLegal then reaches the legal dialog on the next render.
    /// </summary>
    private void SetIsLegal()
    {
        IsLegal = true;
    }

    private void SetIsntLegal()
    {
        IsLegal = false;
    }

    /// <summary>
    /// Ignores isComplete and only asks Blazor to re-render.
    /// </summary>
    private async Task HandleRenderComplete(bool isComplete)
    {
        StateHasChanged(); // Trigger UI update when data is loaded
    }

    /// <summary>
    /// Sequence numbers are fixed literals, as Blazor's diffing requires; a new element needs its
    /// own unused number rather than a renumbering of existing ones. Nothing is emitted until
    /// Display is true.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        if (Display)
        {
            // A null CustomerDetails or CustomerType matches neither Individual nor Business, so
            // the name value and NIN header stay empty and the birth date and military rows are
            // omitted.
            var customerType = (CustomerType?)CustomerDetails?.CustomerType;

            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "id", "General_Information-CustInfoComp");
            builder.AddAttribute(2, "class", "component");

            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "component-title");
            builder.OpenElement(5, "label");
            builder.AddContent(6, Lang["customer_header_customer_information"].Value);
            builder.CloseElement();

            builder.OpenElement(7, "div");
            builder.AddAttribute(8, "class", "header-buttons");
            // The tooltips attach by CSS selector to the changelog-btn and info-edit ids, so those
            // ids must stay in step with the elements below.
            builder.OpenComponent<TelerikTooltip>(9);
            builder.AddComponentParameter(10, "TargetSelector", "#changelog-btn");
            builder.AddComponentParameter(11, "Position", TooltipPosition.Top);
            builder.CloseComponent();
            builder.OpenComponent<TelerikButton>(12);
            builder.AddComponentParameter(13, "Id", "changelog-btn");
            builder.AddComponentParameter(14, "Title", Lang["changelog"].Value);
            builder.AddComponentParameter(15, "FillMode", "flat");
            builder.AddComponentParameter(16, "Class", "btn btn-customer-link btn-changelog");
            builder.AddComponentParameter(17, "Icon", FontIcon.ClockArrowRotate);
            builder.AddComponentParameter(18, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => showChangeLog = !showChangeLog));
            builder.CloseComponent();
            builder.OpenComponent<TelerikTooltip>(19);
            builder.AddComponentParameter(20, "TargetSelector", "#info-edit");
            builder.AddComponentParameter(21, "Position", TooltipPosition.Top);
            builder.CloseComponent();
            // Comparing with == false hides the edit icon both when Customer is null and when
            // IsReadOnly is null, not only when it is true.
            if (Customer?.IsReadOnly == false)
            {
                builder.OpenElement(22, "div");
                builder.AddAttribute(23, "id", "info-edit");
                builder.AddAttribute(24, "title", Lang["generic_editing_label"].Value);
                builder.AddAttribute(25, "class", "float-end");
                builder.AddAttribute(26, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => EditVisible = true));
                builder.OpenComponent<TelerikFontIcon>(27);
                builder.AddComponentParameter(28, "Icon", (FontIcon?)FontIcon.Pencil);
                builder.AddComponentParameter(29, "class", "clickable");
                builder.CloseComponent();
                builder.CloseElement();
            }
            // Closes header-buttons and then component-title.
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(30, "div");
            builder.AddAttribute(31, "class", "p-2");

            // Name
            builder.OpenElement(32, "div");
            // Individuals show first and last name joined by a space; businesses show only
            // FirstName; any other type leaves the cell empty.
            builder.AddAttribute(33, "class", "component-item cust-info-grid");
            builder.OpenElement(34, "div");
            builder.AddAttribute(35, "class", "component-piece cust-info-grid-header");
            builder.AddContent(36, Lang["customer_info_name"].Value);
            builder.CloseElement();
            builder.OpenElement(37, "div");
            builder.AddAttribute(38, "class", "component-piece cust-info-grid-info");
            if (customerType == CustomerType.Individual)
            {
                builder.AddContent(39, string.Concat(Customer?.FirstName, " ", Customer?.LastName));
            }
            else if (customerType == CustomerType.Business)
            {
                builder.AddContent(40, Customer?.FirstName);
            }
            builder.CloseElement();
            builder.CloseElement();

            // National identification number
            builder.OpenElement(41, "div");
            builder.AddAttribute(42, "class", "component-item cust-info-grid");
            builder.OpenElement(43, "div");
            builder.AddAttribute(44, "class", "component-piece cust-info-grid-header");
            if (customerType == CustomerType.Individual)
            {
                // NinTypeId is compared with the enum values cast to uint; any other or null id
                // falls back to the alternate-id label.
                if (CustomerDetails?.NinTypeId == (uint)NINType.SSN)
                {
                    builder.AddContent(45, Lang["customer_info_ssn"].Value);
                }
                else if (CustomerDetails?.NinTypeId == (uint)NINType.SIN)
                {
                    builder.AddContent(46, Lang["customer_info_sin"].Value);
                }
                else
                {
                    builder.AddContent(47, Lang["customer_info_alternateid"].Value);
                }
            }
            else if (customerType == CustomerType.Business)
            {
                builder.AddContent(48, Lang["customer_info_ein"].Value);
            }
            builder.CloseElement();
            builder.OpenElement(49, "div");
            builder.AddAttribute(50, "class", "component-piece cust-info-grid-info ssn-grid-item");
            if (AllowUnhide)
            {
                // The eye button's tooltip names the NIN type from its enum description, falling
                // back to the SSN description when NinTypeId is null or the lookup gives null.
                var ninDescription = CustomerDetails.NinTypeId.HasValue
                    ? EnumerationExtensions.GetDescription((NINType)CustomerDetails.NinTypeId.Value)
                    : null;
                ninDescription ??= EnumerationExtensions.GetDescription(NINType.SSN);

                builder.OpenComponent<TelerikButton>(51);
                builder.AddComponentParameter(52, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => unhide = !unhide));
                builder.AddComponentParameter(53, "Class", "ssn-toggle");
                builder.AddComponentParameter(54, "FillMode", "flat");
                builder.AddComponentParameter(55, "Size", "sm");
                // The description is passed as a format argument to the hide_nin or show_nin
                // resource string, which is chosen by the current unhide state.
                builder.AddComponentParameter(56, "Title", Lang[unhide ? "hide_nin" : "show_nin", ninDescription].Value);
                builder.AddComponentParameter(57, "Icon", unhide ? SvgIcon.Eye : SvgIcon.EyeSlash);
                builder.CloseComponent();
            }
            // The number is drawn only when Ssn is non-blank, NinTypeId is set and User is loaded;
            // the third argument to FormatNIN is true only when the user may unhide and has turned
            // unhide on.
            if (!string.IsNullOrWhiteSpace(CustomerDetails?.Ssn) && CustomerDetails?.NinTypeId != null && User != null)
            {
                builder.OpenElement(58, "span");
                builder.AddContent(59, NINExtensions.FormatNIN(CustomerDetails.Ssn, (NINType)CustomerDetails.NinTypeId.Value, AllowUnhide && unhide));
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.CloseElement();

            // Birth date
            if (customerType == CustomerType.Individual)
            {
                // Shown only for individuals. A null or DateTime.MinValue birth date leaves the
                // cell empty.
                builder.OpenElement(60, "div");
                builder.AddAttribute(61, "class", "component-item cust-info-grid");
                builder.OpenElement(62, "div");
                builder.AddAttribute(63, "class", "component-piece cust-info-grid-header");
                builder.AddContent(64, Lang["customer_info_dob"].Value);
                builder.CloseElement();
                builder.OpenElement(65, "div");
                builder.AddAttribute(66, "class", "component-piece cust-info-grid-info");
                if (Customer?.Birthdate != null && Customer.Birthdate != DateTime.MinValue)
                {
                    // Only en-US and es-US write the date; any other culture name leaves the cell
                    // empty.
                    switch (CultureInfo.CurrentCulture.Name)
                    {
                        case "en-US":
                            builder.AddContent(67, Convert.ToDateTime(Customer.Birthdate).ToString("MM/dd/yyyy"));
                            break;
                        case "es-US":
                            builder.AddContent(68, Convert.ToDateTime(Customer.Birthdate).ToString("dd/MM/yyyy"));
                            break;
                    }
                }
                builder.CloseElement();
                builder.CloseElement();
            }

            // Email
            builder.OpenElement(69, "div");
            // A blank email shows the localized N/A; otherwise the address is a clickable anchor.
            builder.AddAttribute(70, "class", "component-item cust-info-grid");
            builder.OpenElement(71, "div");
            builder.AddAttribute(72, "class", "component-piece cust-info-grid-header");
            builder.AddContent(73, Lang["customer_info_email"].Value);
            builder.CloseElement();
            builder.OpenElement(74, "div");
            builder.AddAttribute(75, "class", "component-piece cust-info-grid-info");
            if (string.IsNullOrWhiteSpace(Customer?.EmailAddress))
            {
                builder.AddContent(76, Lang["N/A"].Value);
            }
            else
            {
                builder.OpenElement(77, "a");
                builder.AddAttribute(78, "style", "color: #0d6efd; cursor: pointer;");
                // The handler is a plain JavaScript string, not a Blazor callback, so the click
                // opens the EmailComm page in a sized popup on the client, keyed by the customer
                // id in the query.
                builder.AddAttribute(79, "onclick", "window.open('/Customer/EmailComm?cid=" + Customer?.Id + "', 'name', 'width=770,height=725')");
                builder.AddContent(80, Customer?.EmailAddress);
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.CloseElement();

            // Military
            if (customerType == CustomerType.Individual)
            {
                // Shown only for individuals; a null IsMilitary converts to false and shows No.
                builder.OpenElement(81, "div");
                builder.AddAttribute(82, "class", "component-item cust-info-grid");
                builder.OpenElement(83, "div");
                builder.AddAttribute(84, "class", "component-piece cust-info-grid-header");
                builder.AddContent(85, Lang["customer_info_military"].Value);
                builder.CloseElement();
                builder.OpenElement(86, "div");
                builder.AddAttribute(87, "class", "component-piece cust-info-grid-info");
                if (Convert.ToBoolean(Customer?.IsMilitary))
                {
                    builder.AddContent(88, Lang["Yes"].Value);
                }
                else
                {
                    builder.AddContent(89, Lang["No"].Value);
                }
                builder.CloseElement();
                builder.CloseElement();
            }

            // Status
            builder.OpenElement(90, "div");
            // OnHold is drawn in red. Every status uses its enum description as the localization
            // key, so each description needs a matching resource entry.
            builder.AddAttribute(91, "class", "component-item cust-info-grid");
            builder.OpenElement(92, "div");
            builder.AddAttribute(93, "class", "component-piece cust-info-grid-header");
            builder.AddContent(94, Lang["customer_info_status"].Value);
            builder.CloseElement();
            builder.OpenElement(95, "div");
            builder.AddAttribute(96, "class", "component-piece cust-info-grid-info");
            if (Customer?.Status == CustomerStatus.OnHold)
            {
                builder.OpenElement(97, "label");
                builder.AddAttribute(98, "style", "color: red;");
                builder.AddContent(99, Lang[Misc.GetEnumDescription(Customer.Status)].Value);
                builder.CloseElement();
            }
            else
            {
                builder.OpenElement(100, "label");
                builder.AddContent(101, Lang[Misc.GetEnumDescription(Customer.Status)].Value);
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.CloseElement();

            // Open loans
            builder.OpenElement(102, "div");
            // The cast to MarkupString makes the anchors and labels built in SetOpenLateLoans
            // render as HTML rather than escaped text.
            builder.AddAttribute(103, "class", "component-item cust-info-grid");
            builder.OpenElement(104, "div");
            builder.AddAttribute(105, "class", "component-piece cust-info-grid-header");
            builder.AddContent(106, Lang["customer_info_open"].Value);
            builder.CloseElement();
            builder.OpenElement(107, "div");
            builder.AddAttribute(108, "class", "component-piece cust-info-grid-info");
            builder.AddContent(109, (MarkupString)(OpenLoans ?? string.Empty));
            builder.CloseElement();
            builder.CloseElement();

            // Late loans
            builder.OpenElement(110, "div");
            builder.AddAttribute(111, "class", "component-item cust-info-grid");
            builder.OpenElement(112, "div");
            builder.AddAttribute(113, "class", "component-piece cust-info-grid-header");
            builder.AddContent(114, Lang["customer_info_late"].Value);
            builder.CloseElement();
            builder.OpenElement(115, "div");
            builder.AddAttribute(116, "class", "component-piece cust-info-grid-info");
            builder.AddContent(117, (MarkupString)(LateLoans ?? string.Empty));
            builder.CloseElement();
            builder.CloseElement();

            // Previous loans
            builder.OpenElement(118, "div");
            // Draws the previous loan count, a dash and the payment profile inside an outer green
            // span; a null LoanHistory leaves the count blank.
            builder.AddAttribute(119, "class", "component-item cust-info-grid");
            builder.OpenElement(120, "div");
            builder.AddAttribute(121, "class", "component-piece cust-info-grid-header");
            builder.AddContent(122, Lang["customer_info_previous"].Value);
            builder.CloseElement();
            builder.OpenElement(123, "div");
            builder.AddAttribute(124, "class", "component-piece cust-info-grid-info");
            builder.OpenElement(125, "span");
            builder.AddAttribute(126, "style", "color: green;");
            builder.OpenElement(127, "span");
            builder.AddAttribute(128, "style", "display: inline;");
            builder.AddContent(129, LoanHistory?.PrevLoanCount);
            builder.AddContent(130, " - ");
            builder.CloseElement();
            // A profile of C is green, N is gray, any other value is red as written, and a blank
            // profile shows the localized N/A.
            if (!string.IsNullOrWhiteSpace(LoanHistory?.PmtProfile))
            {
                if (LoanHistory.PmtProfile == "C")
                {
                    builder.OpenElement(131, "span");
                    builder.AddAttribute(132, "style", "color:green;display: inline;");
                    builder.AddContent(133, "C");
                    builder.CloseElement();
                }
                else if (LoanHistory.PmtProfile == "N")
                {
                    builder.OpenElement(134, "span");
                    builder.AddAttribute(135, "style", "color:gray;display: inline;");
                    builder.AddContent(136, "N");
                    builder.CloseElement();
                }
                else
                {
                    builder.OpenElement(137, "span");
                    builder.AddAttribute(138, "style", "color:red;display: inline;");
                    builder.AddContent(139, LoanHistory.PmtProfile);
                    builder.CloseElement();
                }
            }
            else
            {
                builder.OpenElement(140, "span");
                builder.AddAttribute(141, "style", "display: inline;");
                builder.AddContent(142, Lang["N/A"].Value);
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            // Online logins
            builder.OpenElement(143, "div");
            builder.AddAttribute(144, "class", "component-item cust-info-grid");
            builder.OpenElement(145, "div");
            builder.AddAttribute(146, "class", "component-piece cust-info-grid-header");
            builder.AddContent(147, Lang["customer_info_login"].Value);
            builder.CloseElement();
            builder.OpenElement(148, "div");
            builder.AddAttribute(149, "class", "component-piece cust-info-grid-info");
            // Already joined and deduplicated by SetOnlineUsernamesString, or N/A.
            builder.AddContent(150, OnlineUsernamesString);
            builder.CloseElement();
            builder.CloseElement();

            // Store
            builder.OpenElement(151, "div");
            // Store number and name separated by a space; both parts are blank when no store was
            // loaded.
            builder.AddAttribute(152, "class", "component-item cust-info-grid");
            builder.OpenElement(153, "div");
            builder.AddAttribute(154, "class", "component-piece cust-info-grid-header");
            builder.AddContent(155, Lang["customer_info_store"].Value);
            builder.CloseElement();
            builder.OpenElement(156, "div");
            builder.AddAttribute(157, "class", "component-piece cust-info-grid-info");
            builder.AddContent(158, Store?.StoreNumber);
            builder.AddContent(159, " ");
            builder.AddContent(160, Store?.StoreName);
            builder.CloseElement();
            builder.CloseElement();

            // The only control that opens the details dialog; its onclick sets DetailsVisible to
            // true.
            builder.OpenComponent<TelerikStackLayout>(161);
            builder.AddComponentParameter(162, "Orientation", StackLayoutOrientation.Horizontal);
            builder.AddAttribute(163, "ChildContent", (RenderFragment)(stackBuilder =>
            {
                stackBuilder.OpenElement(164, "div");
                stackBuilder.AddAttribute(165, "class", "cust-comp-btn-container");
                stackBuilder.OpenComponent<TelerikButton>(166);
                stackBuilder.AddComponentParameter(167, "Class", "btn btn-primary float-end");
                stackBuilder.AddComponentParameter(168, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => DetailsVisible = true));
                stackBuilder.AddAttribute(169, "ChildContent", (RenderFragment)(buttonBuilder =>
                {
                    buttonBuilder.AddContent(170, Lang["customer_details"].Value);
                }));
                stackBuilder.CloseComponent();
                stackBuilder.CloseElement();
            }));
            builder.CloseComponent();

            builder.CloseElement();
            builder.CloseElement();

            // Edit dialog
            builder.OpenComponent<TelerikDialog>(171);
            // The edit child gets this component and callbacks into it; its ReturnToParentComp
            // leads to EditCustomer, which reloads data and closes this dialog.
            builder.AddComponentParameter(172, "Title", Lang["customer_info_edit_customer"].Value);
            builder.AddComponentParameter(173, "Width", "25rem");
            builder.AddComponentParameter(174, "Class", "edit-dialog");
            builder.AddComponentParameter(175, "Visible", EditVisible);
            builder.AddComponentParameter(176, "VisibleChanged", EventCallback.Factory.Create<bool>(this, value => EditVisible = value));
            builder.AddAttribute(177, "DialogContent", (RenderFragment)(dialogBuilder =>
            {
                dialogBuilder.OpenComponent<CustInfoEditComp>(178);
                dialogBuilder.AddComponentParameter(179, "Loans", Loans);
                dialogBuilder.AddComponentParameter(180, "SetIsLegal", EventCallback.Factory.Create<bool>(this, SetIsLegal));
                dialogBuilder.AddComponentParameter(181, "SetIsntLegal", EventCallback.Factory.Create<bool>(this, SetIsntLegal));
                dialogBuilder.AddComponentParameter(182, "CustomerDetails", CustomerDetails);
                dialogBuilder.AddComponentParameter(183, "DemographicsEnabled", DemographicsEnabled);
                dialogBuilder.AddComponentParameter(184, "OnlineUsernames", OnlineUsernames);
                dialogBuilder.AddComponentParameter(185, "OnlineUsernamesString", OnlineUsernamesString);
                dialogBuilder.AddComponentParameter(186, "User", User);
                dialogBuilder.AddComponentParameter(187, "CustInfoComp", this);
                dialogBuilder.AddComponentParameter(188, "ShowLegalDialog", EventCallback.Factory.Create<bool>(this, ToggleLegalDialog));
                dialogBuilder.AddComponentParameter(189, "ReturnToParentComp", EventCallback.Factory.Create<Dictionary<uint, string>>(this, EditCustomer));
                dialogBuilder.CloseComponent();
            }));
            builder.CloseComponent();

            // Details dialog
            builder.OpenComponent<TelerikDialog>(190);
            // All details data is passed in on each render, so values set after the first render
            // reach the child when this component renders again; the reference capture keeps
            // CustDetailsComp pointing at the live child.
            builder.AddComponentParameter(191, "Title", Lang["customer_info_customer_details"].Value);
            builder.AddComponentParameter(192, "Width", "85%;");
            builder.AddComponentParameter(193, "Visible", DetailsVisible);
            builder.AddComponentParameter(194, "VisibleChanged", EventCallback.Factory.Create<bool>(this, value => DetailsVisible = value));
            builder.AddAttribute(195, "DialogContent", (RenderFragment)(dialogBuilder =>
            {
                dialogBuilder.OpenComponent<CustInfoDetailsComp>(196);
                dialogBuilder.AddComponentParameter(197, "User", User);
                dialogBuilder.AddComponentParameter(198, "OnlineUsernamesString", OnlineUsernamesString);
                dialogBuilder.AddComponentParameter(199, "Store", Store);
                dialogBuilder.AddComponentParameter(200, "CustomerDetails", CustomerDetails);
                dialogBuilder.AddComponentParameter(201, "AllowUnhide", AllowUnhide);
                dialogBuilder.AddComponentParameter(202, "DemographicsEnabled", DemographicsEnabled);
                dialogBuilder.AddComponentParameter(203, "CustomerDemographics", CustomerDemographics);
                dialogBuilder.AddComponentParameter(204, "ReferredCustomer", ReferredCustomer);
                dialogBuilder.AddComponentParameter(205, "HeardAboutText", HeardAboutText);
                dialogBuilder.AddComponentParameter(206, "UpdatedBy", UpdatedBy);
                dialogBuilder.AddComponentParameter(207, "CustomerMilitary", CustomerMilitary);
                dialogBuilder.AddComponentParameter(208, "Timezones", Timezones);
                dialogBuilder.AddComponentReferenceCapture(209, component => CustDetailsComp = (CustInfoDetailsComp)component);
                dialogBuilder.CloseComponent();
            }));
            builder.CloseComponent();

            // Legal status dialog
            builder.OpenComponent<TelerikDialog>(210);
            // Receives the shared Loans list and the IsLegal flag set through the edit child's
            // callbacks, plus the same toggle used to close it.
            builder.AddComponentParameter(211, "Title", "Add Loans to Legal Status");
            builder.AddComponentParameter(212, "Width", "85%;");
            builder.AddComponentParameter(213, "Visible", LegalVisible);
            builder.AddComponentParameter(214, "VisibleChanged", EventCallback.Factory.Create<bool>(this, value => LegalVisible = value));
            builder.AddAttribute(215, "DialogContent", (RenderFragment)(dialogBuilder =>
            {
                dialogBuilder.OpenComponent<CustInfoLegalEditComp>(216);
                dialogBuilder.AddComponentParameter(217, "Loans", Loans);
                dialogBuilder.AddComponentParameter(218, "IsLegal", IsLegal);
                dialogBuilder.AddComponentParameter(219, "ShowLegalDialog", EventCallback.Factory.Create<bool>(this, ToggleLegalDialog));
                dialogBuilder.CloseComponent();
            }));
            builder.CloseComponent();

            // Change log dialog
            builder.OpenComponent<TelerikDialog>(220);
            // Scoped to the customer topic and Customer.Id, which is read directly when the dialog
            // content renders.
            builder.AddComponentParameter(221, "Width", "45rem");
            builder.AddComponentParameter(222, "Height", "90vh");
            builder.AddComponentParameter(223, "Title", "Customer");
            builder.AddComponentParameter(224, "Visible", showChangeLog);
            builder.AddComponentParameter(225, "VisibleChanged", EventCallback.Factory.Create<bool>(this, value => showChangeLog = value));
            builder.AddAttribute(226, "DialogContent", (RenderFragment)(dialogBuilder =>
            {
                dialogBuilder.OpenComponent<ChangeLog.ChangeLogUI>(227);
                dialogBuilder.AddComponentParameter(228, "Topic", ChangeLogTopic.Customer);
                dialogBuilder.AddComponentParameter(229, "RecordId", Customer.Id);
                dialogBuilder.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
