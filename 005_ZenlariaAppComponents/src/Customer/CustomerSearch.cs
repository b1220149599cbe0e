/*
 * Builds a customer search panel by hand with RenderTreeBuilder: a notification slot, a
 * new-customer link, a Telerik form of filter fields bound to one CustomerSearchRequest, and a
 * virtualized results grid. Submitting with every filter empty shows a warning; otherwise the
 * request goes to CustomerService and the returned list replaces the stored one and is shown.
 * Clicking a result name looks that row up and raises CustomerSelected with its id and full name.
 * The parent is told about cancel, selection and new-customer requests only through the three
 * EventCallback parameters, and status options are loaded once at initialization, only when User
 * is set.
 */
using System.Linq.Expressions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components.Web.Virtualization;
using Microsoft.Extensions.Localization;
using Telerik.Blazor;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.Shared.Api.Models.Customer;
using Zenlaria.Shared.Api.Models.Store;
using Zenlaria.Shared.Api.Models.User;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.App.Components.Customer;

public class CustomerSearch : ComponentBase
{
    /// <summary>
    /// Added as a name-only attribute on each rendered element so that scoped CSS selectors match
    /// this component's markup.
    /// </summary>
    private const string CssScope = "b-v32zcvcdaf";

    /// <summary>
    /// Gates BuildResults; it starts false so no results panel appears until a search returns a
    /// non-null list, and nothing here sets it back to false.
    /// </summary>
    private bool display = false;

    /// <summary>
    /// Raised with true through ToggleDialog on cancel; the parent decides what the flag does.
    /// </summary>
    [Parameter]
    public EventCallback<bool> ShowCustomerSearchDialog { get; set; }

    /// <summary>
    /// Receives a dictionary with exactly one entry: the chosen id mapped to its full name, or an
    /// empty string when the name is null.
    /// </summary>
    [Parameter]
    public EventCallback<Dictionary<uint, string>?> CustomerSelected { get; set; }

    /// <summary>
    /// Raised with true when the new-customer link is clicked.
    /// </summary>
    [Parameter]
    public EventCallback<bool> CreateNewCustomer { get; set; }

    /// <summary>
    /// When null during initialization, Statuses is never loaded and the status dropdown gets null
    /// data.
    /// </summary>
    [Parameter] public User User { get; set; }

    /// <summary>
    /// Assigned by the component reference capture in BuildRenderTree, so it is null until the
    /// first render completes; callers use ?. for that reason.
    /// </summary>
    public TelerikNotification Notification { get; set; }

    [Inject]
    private ICustomerService CustomerService { get; set; }

    [Inject]
    private IStringLocalizer<Lang> Lang { get; set; }

    /// <summary>
    /// Set only in OnInitializedAsync, so a later change to User does not reload the status
    /// options.
    /// </summary>
    private List<CustomerStatus> Statuses { get; set; }

    protected override async Task OnInitializedAsync()
    {

        if (User != null)
        {
            // The admin flag is true when any group in User.Groups has a Name exactly equal to
            // "admin" (case-sensitive); the second argument is always false here.
            Statuses = await CustomerService.GetStatuses(User.Groups.Any(x=>x.Name == "admin"), false);
        }
    }


    private void Clear()
    {
        // Swaps in a fresh request instead of clearing fields, so every input returns to its
        // default on the next render; the results list and display flag are left untouched.
        customerSearchReq = new CustomerSearchRequest();
    }



    /// <summary>
    /// Defaults to true, and the only caller here passes true.
    /// </summary>
    private async Task ToggleDialog(bool isCancelled = true)
    {
        await ShowCustomerSearchDialog.InvokeAsync(isCancelled);
    }

    private async Task OnCancel()
    {
        await ToggleDialog(true);
    }

    /// <summary>
    /// Runs only after the form's validation passes, since it is wired as OnValidSubmit; earlier
    /// notifications are hidden first so warnings don't pile up.
    /// </summary>
    private async Task HandleValidSubmit()
    {
        //request search
        Notification?.HideAll();
        // At least one filter must be set: status, birth date, or any of the eight text fields.
        // Example: only Phone = "555" skips this block; all fields empty shows the warning and
        // returns without calling the service. Whitespace-only text counts as set because
        // IsNullOrEmpty is used.
        if (customerSearchReq.Status == null &&
            string.IsNullOrEmpty(customerSearchReq.CustId) && customerSearchReq.BirthDate == null &&
            string.IsNullOrEmpty(customerSearchReq.CaseNum) && string.IsNullOrEmpty(customerSearchReq.Employer) &&
            string.IsNullOrEmpty(customerSearchReq.LoanId) && string.IsNullOrEmpty(customerSearchReq.VeritecId) &&
            string.IsNullOrEmpty(customerSearchReq.ReferralId) && string.IsNullOrEmpty(customerSearchReq.Name) &&
            string.IsNullOrEmpty(customerSearchReq.Phone))
        {
            // With CloseAfter 0 and Closable true, the warning stays up until the user closes it.
            var model = new NotificationModel
            {
                Text = Lang["search_filter_required_message"],
                ThemeColor = "warning",
                CloseAfter = 0,
                Closable = true
            };

            Notification?.Show(model);
            return;
        }
            
        // Resetting before the await means any render during the service call sees an empty list,
        // so an earlier results panel shows a count of zero meanwhile.
        customerSearchList = new List<CustomerSearchResult>();

        var res = await CustomerService.CustomerSearch(customerSearchReq);
        // The service result is stored as is and may be null; BuildResults then renders nothing,
        // whatever display holds.
        customerSearchList = res;

        if (customerSearchList != null)
            display = true;

    }



    private async Task NewCustomer()
    {
        await CreateNewCustomer.InvokeAsync(true);

    }





    /// <summary>
    /// Id 0 is ignored (a uint can't be negative) as is a missing list; Find returns the first row
    /// with that Id, so duplicate ids resolve to the earliest one, and an unknown id returns
    /// without raising anything.
    /// </summary>
    private async Task SelectedCustomer(uint customerId)
    {
        if (customerId <= 0 || customerSearchList == null)
        {
            return;
        }
        var selectedCustomer = customerSearchList.Find(c => c.Id == customerId);

        if (selectedCustomer == null)
        {
            return;
        }

        var result = new Dictionary<uint, string>
        {
            { customerId, selectedCustomer.FullName ?? string.Empty }
        };

        await CustomerSelected.InvokeAsync(result);
    }

    private string Text(string key) => Lang[key];

    /// <summary>
    /// Sequence numbers are fixed literals per source position so the renderer can match frames
    /// between renders; new frames need numbers that keep each builder's order increasing.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "customer-search");
        builder.AddAttribute(2, CssScope);

        builder.OpenComponent<TelerikNotification>(3);
        // Captures the notification instance after it is created; HandleValidSubmit depends on
        // this to show and hide warnings.
        builder.AddComponentReferenceCapture(4, value => Notification = (TelerikNotification)value);
        builder.CloseComponent();

        builder.OpenElement(5, "div");
        builder.AddAttribute(6, "style", "float: right");
        builder.AddAttribute(7, CssScope);
        builder.OpenElement(8, "a");
        // Passing a Func<Task> as the onclick attribute makes Blazor treat it as an event handler
        // for the link.
        builder.AddAttribute(9, "onclick", new Func<Task>(NewCustomer));
        builder.AddAttribute(10, "Class", "btn btn-primary btn-customer-link");
        builder.AddAttribute(11, CssScope);
        builder.AddContent(12, Text("new-coowner"));
        builder.CloseElement();
        builder.CloseElement();
        builder.AddMarkupContent(13, $"<br {CssScope}>");

        builder.OpenComponent<TelerikForm>(14);
        // The same object every form item binds to; Clear replaces it, and the next render passes
        // the new instance.
        builder.AddComponentParameter(15, "Model", customerSearchReq);
        builder.AddComponentParameter(16, "Class", "form");
        builder.AddComponentParameter(17, "Columns", 3);
        builder.AddComponentParameter(18, "ColumnSpacing", "20px");
        // Creating the callback with this as receiver makes the component re-render after the
        // handler completes, which shows the results.
        builder.AddComponentParameter(19, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, HandleValidSubmit));
        // Form items are rebuilt from customerSearchReq on every render, so input values track the
        // current request object.
        builder.AddComponentParameter(20, "FormItems", (RenderFragment)BuildFormItems);
        builder.AddComponentParameter(21, "FormButtons", (RenderFragment)BuildFormButtons);
        builder.CloseComponent();
        builder.AddMarkupContent(22, $"<br {CssScope}>");
        builder.CloseElement();

        // Results render as child content of a LayoutView using ComponentBaseLayout, outside the
        // form wrapper div.
        builder.OpenComponent<LayoutView>(23);
        builder.AddComponentParameter(24, "Layout", typeof(ComponentBaseLayout));
        builder.AddComponentParameter(25, "ChildContent", (RenderFragment)BuildResults);
        builder.CloseComponent();
    }

    /// <summary>
    /// Each item gets its own region (0 to 9), so the repeated inner sequence numbers from
    /// AddTextBoxItem and the inline templates don't collide; call order fixes field order across
    /// the form's three columns.
    /// </summary>
    private void BuildFormItems(RenderTreeBuilder builder)
    {
        AddTextBoxItem(builder, 0, "Name", "customer-name", "generic_name_label", "customer-name", "CustomerName",
            customerSearchReq.Name, value => customerSearchReq.Name = value, () => customerSearchReq.Name);
        AddTextBoxItem(builder, 1, "Phone", "customer-phone", "customer_bank_phone", "customer-phone", "PhoneNumber",
            customerSearchReq.Phone, value => customerSearchReq.Phone = value, () => customerSearchReq.Phone);
        AddTextBoxItem(builder, 2, "Employer", "customer-employer", "customer_emp_employer", "customer-employer", "Employer",
            customerSearchReq.Employer, value => customerSearchReq.Employer = value, () => customerSearchReq.Employer);
        AddTextBoxItem(builder, 3, "CustId", "customer-id", "customer_id", "customer-id", "IdNumber",
            customerSearchReq.CustId, value => customerSearchReq.CustId = value, () => customerSearchReq.CustId);
        AddTextBoxItem(builder, 4, "ReferralId", "customer-referralid", "customer_info_referral_id", "customer-referralid", "ReferralId",
            customerSearchReq.ReferralId, value => customerSearchReq.ReferralId = value, () => customerSearchReq.ReferralId);
        AddTextBoxItem(builder, 5, "LoanId", "customer-loanid", "LoanId", "customer-loanid", "LoanId",
            customerSearchReq.LoanId, value => customerSearchReq.LoanId = value, () => customerSearchReq.LoanId);
        AddTextBoxItem(builder, 6, "CaseNum", "customer-caseno", "customer_info_case#", "customer-caseno", "CaseNumber",
            customerSearchReq.CaseNum, value => customerSearchReq.CaseNum = value, () => customerSearchReq.CaseNum);

        // Birth date is built inline because it needs a nullable date picker, limited to
        // 1900-01-01 through today.
        builder.OpenRegion(7);
        builder.OpenComponent<FormItem>(0);
        builder.AddComponentParameter(1, "Field", "BirthDate");
        builder.AddComponentParameter(2, "Template", (RenderFragment)(template =>
        {
            AddLabel(template, "birthdate", "Birthday");
            template.OpenComponent<TelerikDatePicker<DateTime?>>(5);
            template.AddComponentParameter(6, "Id", "birthdate");
            template.AddComponentParameter(7, "Min", new DateTime(1900, 1, 1));
            template.AddComponentParameter(8, "Max", DateTime.Today);
            // The valid-null class applies only while no birth date is chosen.
            template.AddComponentParameter(9, "Class", customerSearchReq.BirthDate.HasValue ? "" : "valid-null");
            template.AddComponentParameter(10, "Value", customerSearchReq.BirthDate);
            template.AddComponentParameter(11, "ValueChanged",
                EventCallback.Factory.Create<DateTime?>(this, value => customerSearchReq.BirthDate = value));
            // ValueExpression lets the form's edit context identify which model field this input
            // edits.
            template.AddComponentParameter(12, "ValueExpression", (Expression<Func<DateTime?>>)(() => customerSearchReq.BirthDate));
            template.AddComponentParameter(13, "ChildContent", (RenderFragment)(content =>
            {
                content.OpenComponent<DatePickerFormatPlaceholder>(0);
                content.AddComponentParameter(1, "Year", "yyyy");
                content.AddComponentParameter(2, "Month", "mm");
                content.AddComponentParameter(3, "Day", "dd");
                content.CloseComponent();
            }));
            template.CloseComponent();
        }));
        builder.CloseComponent();
        builder.CloseRegion();

        // Passing null for inputId skips the Id parameter on this textbox.
        AddTextBoxItem(builder, 8, "VeritecId", "customer-veritecid", "veritec_id", null, "VeritecId",
            customerSearchReq.VeritecId, value => customerSearchReq.VeritecId = value, () => customerSearchReq.VeritecId);

        builder.OpenRegion(9);
        builder.OpenComponent<FormItem>(0);
        builder.AddComponentParameter(1, "Field", "Status");
        builder.AddComponentParameter(2, "Template", (RenderFragment)(template =>
        {
            AddLabel(template, "status", "customer_info_status");
            // The value type is uint?, so no selection leaves Status null, which HandleValidSubmit
            // treats as unset.
            template.OpenComponent<TelerikDropDownList<CustomerStatus, uint?>>(5);
            template.AddComponentParameter(6, "Id", "status");
            // May be null when User was null at initialization.
            template.AddComponentParameter(7, "Data", Statuses);
            template.AddComponentParameter(8, "TextField", "Name");
            template.AddComponentParameter(9, "ValueField", "Id");
            template.AddComponentParameter(10, "Value", customerSearchReq.Status);
            template.AddComponentParameter(11, "ValueChanged",
                EventCallback.Factory.Create<uint?>(this, value => customerSearchReq.Status = value));
            template.AddComponentParameter(12, "ValueExpression", (Expression<Func<uint?>>)(() => customerSearchReq.Status));
            template.AddComponentParameter(13, "DropDownListSettings", (RenderFragment)(settings =>
            {
                settings.OpenComponent<DropDownListPopupSettings>(0);
                settings.AddComponentParameter(1, "Height", "200px");
                settings.CloseComponent();
            }));
            template.CloseComponent();
        }));
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// value is read when BuildFormItems runs, so it reflects the request at that render; setValue
    /// writes back through an EventCallback, which triggers a re-render. Inside the template,
    /// AddLabel uses sequences 0–4 and the textbox 5–11, so they never overlap.
    /// </summary>
    private void AddTextBoxItem(RenderTreeBuilder builder, int sequence, string field, string labelFor, string labelKey,
        string? inputId, string inputName, string value, Action<string> setValue, Expression<Func<string>> valueExpression)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<FormItem>(0);
        builder.AddComponentParameter(1, "Field", field);
        builder.AddComponentParameter(2, "Template", (RenderFragment)(template =>
        {
            AddLabel(template, labelFor, labelKey);
            template.OpenComponent<TelerikTextBox>(5);
            // The Id frame is optional; skipping sequence 6 still keeps the numbers increasing.
            if (inputId != null)
            {
                template.AddComponentParameter(6, "Id", inputId);
            }
            template.AddComponentParameter(7, "Name", inputName);
            template.AddComponentParameter(8, "class", "customer-search-style");
            template.AddComponentParameter(9, "Value", value);
            template.AddComponentParameter(10, "ValueChanged", EventCallback.Factory.Create<string>(this, setValue));
            template.AddComponentParameter(11, "ValueExpression", valueExpression);
            template.CloseComponent();
        }));
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// Uses sequences 0–4 in the caller's builder, which is why every template starts its own
    /// frames at 5.
    /// </summary>
    private void AddLabel(RenderTreeBuilder builder, string forId, string labelKey)
    {
        builder.OpenElement(0, "label");
        builder.AddAttribute(1, "for", forId);
        builder.AddAttribute(2, "class", "k-label k-form-label");
        builder.AddAttribute(3, CssScope);
        builder.AddContent(4, Text(labelKey));
        builder.CloseElement();
    }

    /// <summary>
    /// The Submit-type button triggers validation and OnValidSubmit; Clear is a plain Button type
    /// so pressing it doesn't submit the form.
    /// </summary>
    private void BuildFormButtons(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "style", "float: right");
        builder.AddAttribute(2, CssScope);

        builder.OpenComponent<TelerikButton>(3);
        builder.AddComponentParameter(4, "ButtonType", ButtonType.Submit);
        builder.AddComponentParameter(5, "Class", "btn btn-primary btn-customer-link btn-spacing");
        builder.AddComponentParameter(6, "ChildContent", (RenderFragment)(content => content.AddContent(0, Text("Search"))));
        builder.CloseComponent();

        builder.OpenComponent<TelerikButton>(7);
        builder.AddComponentParameter(8, "ButtonType", ButtonType.Button);
        builder.AddComponentParameter(9, "Class", "btn btn-primary btn-customer-link btn-spacing");
        builder.AddComponentParameter(10, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Clear));
        builder.AddComponentParameter(11, "ChildContent", (RenderFragment)(content => content.AddContent(0, Text("clear"))));
        builder.CloseComponent();

        builder.CloseElement();
    }

    /// <summary>
    /// Renders nothing until a search has set display and left a non-null list. Once shown, the
    /// count panel appears even for zero results, while the header and rows appear only when at
    /// least one result exists.
    /// </summary>
    private void BuildResults(RenderTreeBuilder builder)
    {
        if (!display || customerSearchList == null)
        {
            return;
        }

        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "component-container");
        builder.AddAttribute(2, CssScope);
        builder.AddMarkupContent(3, $"<div class=\"component-container-title\" {CssScope}>Customer Search Results</div>");

        builder.OpenElement(4, "div");
        builder.AddAttribute(5, "class", "p-2");
        builder.AddAttribute(6, CssScope);

        builder.OpenElement(7, "div");
        builder.AddAttribute(8, "style", "margin-bottom: 2rem;");
        builder.AddAttribute(9, CssScope);
        // The refine-search warning shows only when the count is exactly 500; 499 or 501 results
        // show none.
        if (customerSearchList.Count == 500)
        {
            builder.OpenElement(10, "div");
            builder.AddAttribute(11, "class", "search-warning");
            builder.AddAttribute(12, CssScope);
            builder.OpenElement(13, "span");
            builder.AddAttribute(14, "class", "refine-search");
            builder.AddAttribute(15, CssScope);
            builder.AddContent(16, Text("refine_search"));
            builder.CloseElement();
            builder.AddMarkupContent(17, $"<br {CssScope}>");
            builder.OpenElement(18, "span");
            builder.AddAttribute(19, CssScope);
            builder.AddContent(20, Text("search_exceeded_limit_warning"));
            builder.CloseElement();
            builder.CloseElement();
        }
        builder.OpenElement(21, "div");
        builder.AddAttribute(22, "class", "count-style");
        builder.AddAttribute(23, CssScope);
        builder.AddContent(24, "Total Results: ");
        builder.AddContent(25, customerSearchList.Count);
        builder.CloseElement();
        builder.CloseElement();

        if (customerSearchList.Count > 0)
        {
            builder.OpenElement(26, "div");
            builder.AddAttribute(27, "class", "component");
            builder.AddAttribute(28, CssScope);

            builder.OpenElement(29, "div");
            builder.AddAttribute(30, "class", "component-title");
            // The six-column grid template is repeated in each row, so both must change together
            // to stay aligned.
            builder.AddAttribute(31, "style", "display: grid; grid-template-columns: 4fr 2fr 2fr 2fr 3fr 1fr; color: white; font-size: 14px;");
            builder.AddAttribute(32, CssScope);
            AddHeaderCell(builder, 33, 1, "generic_name_label", true);
            AddHeaderCell(builder, 34, 2, "SSN", true);
            AddHeaderCell(builder, 35, 3, "Type", true);
            AddHeaderCell(builder, 36, 4, "Birthday", true);
            AddHeaderCell(builder, 37, 5, "Store", true);
            AddHeaderCell(builder, 38, 6, "Status", false);
            builder.CloseElement();

            builder.OpenElement(39, "div");
            builder.AddAttribute(40, "class", "component-content-wrapper");
            builder.AddAttribute(41, CssScope);
            // index is captured by the row fragment and incremented on each call, so shading
            // alternates by call order: the first row rendered (index 0) gets the accent color,
            // the second (index 1) inherits.
            int index = 0;
            builder.OpenComponent<Virtualize<CustomerSearchResult>>(42);
            builder.AddComponentParameter(43, "Items", customerSearchList);
            builder.AddComponentParameter(44, "ChildContent", (RenderFragment<CustomerSearchResult>)(item => row =>
            {
                var background = "inherit";
                if (index % 2 == 0)
                {
                    background = "var(--accent-2)";
                }
                index++;

                row.OpenElement(0, "div");
                row.AddAttribute(1, "class", "component-item");
                row.AddAttribute(2, "style", "background-color: " + background + "; padding: .25rem .5rem");
                row.AddAttribute(3, CssScope);

                row.OpenElement(4, "div");
                row.AddAttribute(5, "style", "display: grid; grid-template-columns: 4fr 2fr 2fr 2fr 3fr 1fr;");
                row.AddAttribute(6, CssScope);

                row.OpenElement(7, "div");
                row.AddAttribute(8, "style", "grid-column: 1; display: block;");
                row.AddAttribute(9, "class", "component-part right-border");
                row.AddAttribute(10, CssScope);
                row.OpenElement(11, "a");
                // An empty href keeps the anchor styled as a link, and with preventDefault below
                // the click runs only SelectedCustomer without navigating.
                row.AddAttribute(12, "href", "");
                // The lambda captures this row's item, so each link passes its own Id.
                row.AddAttribute(13, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => SelectedCustomer(item.Id)));
                row.AddEventPreventDefaultAttribute(14, "onclick", true);
                row.AddAttribute(15, "style", "text-decoration: none; color: #0d6efd; cursor: pointer;");
                row.AddAttribute(16, CssScope);
                row.AddContent(17, item.FullName);
                row.CloseElement();
                row.CloseElement();

                AddRowCell(row, 18, 2, item.Ssn, true);
                AddRowCell(row, 19, 3, item.CustomerType, true);
                // A null birthdate gives null content and an empty cell; ToShortDateString formats
                // with the current culture.
                AddRowCell(row, 20, 4, item.Birthdate?.ToShortDateString(), true);
                AddRowCell(row, 21, 5, item.StoreName, true);
                AddRowCell(row, 22, 6, item.CustomerStatus, false);

                row.CloseElement();
                row.CloseElement();
            }));
            builder.CloseComponent();
            builder.CloseElement();

            builder.CloseElement();
        }

        builder.CloseElement();
        builder.CloseElement();
    }

    /// <summary>
    /// Wrapping the cell in a region isolates its inner sequence numbers; the caller passes false
    /// for the last column so it has no right border.
    /// </summary>
    private void AddHeaderCell(RenderTreeBuilder builder, int sequence, int column, string labelKey, bool rightBorder)
    {
        builder.OpenRegion(sequence);
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "style", $"grid-column: {column};");
        builder.AddAttribute(2, "class", rightBorder ? "component-part right-border" : "component-part");
        builder.AddAttribute(3, CssScope);
        builder.OpenElement(4, "span");
        builder.AddAttribute(5, "style");
        builder.AddAttribute(6, CssScope);
        builder.AddContent(7, Text(labelKey));
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseRegion();
    }

    /// <summary>
    /// Same layout as AddHeaderCell, but renders the given value directly as content; a null value
    /// leaves the cell empty.
    /// </summary>
    private void AddRowCell(RenderTreeBuilder builder, int sequence, int column, object? content, bool rightBorder)
    {
        builder.OpenRegion(sequence);
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "style", $"grid-column: {column};");
        builder.AddAttribute(2, "class", rightBorder ? "component-part right-border" : "component-part");
        builder.AddAttribute(3, CssScope);
        builder.AddContent(4, content);
        builder.CloseElement();
        builder.CloseRegion();
    }


    /// <summary>
    /// Bound by every form input and replaced by Clear; HandleValidSubmit sends whatever it holds
    /// at submit time.
    /// </summary>
    private CustomerSearchRequest customerSearchReq = new CustomerSearchRequest();
    /// <summary>
    /// Starts empty rather than null; replaced by each search result and read by the results grid
    /// and SelectedCustomer.
    /// </summary>
    private List<CustomerSearchResult> customerSearchList = new List<CustomerSearchResult>();
}
