/*
 * Loads the current customer, their loan history and their customer details once when the
 * component starts, and turns them into localized label and value pairs. It then renders a panel
 * with a name header, the pairs as a list and a bar of five tabs. Clicking the chevron in the
 * header flips the expanded flag, which shows or hides the list and the tab bar. Clicking a tab
 * raises OnTabChanged unless that tab is already selected. The parent owns SelectedTab and
 * Visible, so the highlighted tab and the "show" class change only when the parent passes new
 * values.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using Telerik.Blazor.Components.Common.Icon;
using Telerik.FontIcons;
using Zenlaria.Shared.Api.Models.Customer;
using Zenlaria.App.Components.Services;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Helper;

namespace Zenlaria.App.Components.Customer
{
    /// <summary>
    /// Renders through a hand-written BuildRenderTree, so the sequence numbers in the render
    /// methods must be kept stable by hand.
    /// </summary>
    public class FloatingSummary : ComponentBase
    {
        /// <summary>
        /// Appended to the base "floating-summary" class at 154, giving "floating-summary show"
        /// when visible.
        /// </summary>
        private string ClassList => Visible ? "show" : string.Empty;
        /// <summary>
        /// Starts true, so the summary list and the tab bar appear on the first render.
        /// </summary>
        private bool expanded = true;

        /// <summary>
        /// These three are assigned in OnInitializedAsync. A render that runs while those awaits
        /// are pending sees them null, which is why BuildRenderTree reads Customer with ?.
        /// </summary>
        private CustomerModel Customer { get; set; } = default!;
        private LoanHistory LoanHistory { get; set; } = default!;
        private CustomerDetails CustomerDetails { get; set; } = default!;

        /// <summary>
        /// Keys are the localized labels and values are the formatted text; it is filled once
        /// during initialization. Add throws if two labels resolve to the same text, so every label
        /// must be distinct.
        /// </summary>
        private Dictionary<string, string> customerInfo = new();

        [Inject]
        private ICustomerService CustomerService { get; set; } = default!;

        [Inject]
        private IStringLocalizer<Lang> Lang { get; set; } = default!;

        [Parameter]
        public bool Visible { get; set; }

        [Parameter]
        public CustomerTabType SelectedTab { get; set; }

        [Parameter]
        public uint? SelectedTabResourceId { get; set; }

        [Parameter]
        public EventCallback<CustomerTabType> OnTabChanged { get; set; }

        /// <summary>
        /// When the page is initialized, initialize the data
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            //  Populate the customer
            Customer = await CustomerService.GetCustomer();

            //  Add the loan history
            LoanHistory = await CustomerService.GetLoanHistory();

            //  Add the customer details
            CustomerDetails = await CustomerService.GetCustomerDetails();

            //  Add the items to the summary
            customerInfo.Add(Lang["customer_status_status"],
                Lang[Misc.GetEnumDescription(Customer.Status)]);

            // The lifted comparison is false when LoanHistory or OsBalance is null, so the row is
            // left out in those cases and for zero or negative balances. For example, 0 is omitted
            // and 125.5 is shown as currency in the current culture.
            if (LoanHistory?.OsBalance > 0)
            {
                customerInfo.Add("Open Balance",
                                    LoanHistory.OsBalance?.ToString("c") ?? string.Empty);
            }

            // When OsDaysLate or LoanHistory is null, the interpolation leaves only a space
            // followed by the localized "Days Late" text.
            customerInfo.Add(Lang["customer_status_open_days_late"], $"{LoanHistory?.OsDaysLate} {Lang["Days Late"]}");

            customerInfo.Add(
                Lang["customer_loan_info_loans"],
                LoanHistory?.NumLoans?.ToString() ?? string.Empty);
            // "N/A" appears only when the date equals DateTime.MinValue. A null LoanHistory or a
            // null date compares as unequal, takes the ToShortDateString branch and ends as an
            // empty string through ??.
            customerInfo.Add(
                Lang["customer_loan_info_first_loan"],
                LoanHistory?.FirstLoan != DateTime.MinValue ?
                    LoanHistory?.FirstLoan?.ToShortDateString() ?? string.Empty : "N/A");
            customerInfo.Add(
                Lang["customer_loan_info_most_recent_loan"],
                LoanHistory?.LastLoan != DateTime.MinValue ?
                    LoanHistory?.LastLoan?.ToShortDateString() ?? string.Empty : "N/A");
            // "N0" groups digits and drops decimals, so 1234 becomes "1,234" under an en-US
            // culture. A null count gives an empty string, not "N/A".
            customerInfo.Add(
                Lang["customer_loan_info_paid"],
                LoanHistory?.NumPaid?.ToString("N0") ?? string.Empty);
            customerInfo.Add(
                Lang["customer_loan_info_nsf"],
                LoanHistory?.NumNsf?.ToString("N0") ?? string.Empty);
            customerInfo.Add(
                Lang["customer_loan_info_legal"],
                LoanHistory?.NumLegal?.ToString("N0") ?? string.Empty);
            customerInfo.Add(
                Lang["customer_loan_info_chargeoff"],
                LoanHistory?.NumChargeoff?.ToString("N0") ?? string.Empty);
            customerInfo.Add(
                Lang["customer_loan_info_default"],
                LoanHistory?.NumDefault?.ToString("N0") ?? string.Empty);
            // Unlike the counts above, a null LoanHistory makes this test false and gives "N/A",
            // because null != null is false.
            customerInfo.Add(
                Lang["customer_loan_info_avg_loan"],
                LoanHistory?.AvgLoan != null ?
                    LoanHistory?.AvgLoan?.ToString("c") ?? string.Empty : "N/A");
            customerInfo.Add(
                Lang["customer_loan_info_avg_pmt"],
                LoanHistory?.AvgPmtAmt != null ?
                    LoanHistory?.AvgPmtAmt?.ToString("c") ?? string.Empty : "N/A");
            customerInfo.Add(
                Lang["customer_loan_info_first_pmt_defaults"],
                LoanHistory?.FirstPmtDefaults?.ToString("N0") ?? string.Empty);
            customerInfo.Add(
                Lang["customer_loan_info_avg_days_late"],
                LoanHistory?.AvgDaysLate != null ?
                    LoanHistory?.AvgDaysLate?.ToString("N0") ?? string.Empty : "N/A");
            // The four maximum amounts follow the same rule: currency when present, and "N/A" when
            // CustomerDetails or the amount is null.
            customerInfo.Add(
                Lang["customer_max_advance"],
                CustomerDetails?.MaxAdvLoanAmount != null ?
                    CustomerDetails?.MaxAdvLoanAmount?.ToString("c") ?? string.Empty : "N/A");
            customerInfo.Add(
                Lang["customer_max_title"],
                CustomerDetails?.MaxTtlLoanAmount != null ?
                    CustomerDetails?.MaxTtlLoanAmount?.ToString("c") ?? string.Empty : "N/A");
            customerInfo.Add(
                Lang["customer_max_loc"],
                CustomerDetails?.MaxLocLoanAmount != null ?
                    CustomerDetails?.MaxLocLoanAmount?.ToString("c") ?? string.Empty : "N/A");
            customerInfo.Add(
                Lang["customer_max_installment"],
                CustomerDetails?.MaxIntLoanAmount != null ?
                    CustomerDetails?.MaxIntLoanAmount?.ToString("c") ?? string.Empty : "N/A");

            await base.OnInitializedAsync();
        }

        /// <summary>
        /// Set the selected tab to the tab clicked on
        /// </summary>
        private async Task ChangeTab(CustomerTabType tab)
        {
            //  Same tab clicked; don't do anything
            if (tab == SelectedTab) return;

            // SelectedTab is not changed here; the highlight moves only after the parent handles
            // the callback and passes the new tab back.
            await OnTabChanged.InvokeAsync(tab);
        }

        private void ToggleExpanded()
        {
            // The header chevron and the rendering of the list and tab bar both depend on this
            // flag.
            expanded = !expanded;
            StateHasChanged();
        }

        /// <summary>
        /// Renders the summary header, the information list and the tab bar
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // The sequence numbers are fixed literals tied to their source position so Blazor's
            // diffing can match frames between renders. They must not be computed or reordered.
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "floating-summary " + ClassList);

            //  Header with the expand toggle and the customer's name
            builder.OpenElement(2, "label");
            builder.AddAttribute(3, "class", "floating-summary-customer-name");
            builder.OpenElement(4, "span");
            builder.AddAttribute(5, "class", "floating-summary-expand-toggle");
            // Created with this as the receiver, so the click runs ToggleExpanded on this
            // component.
            builder.AddAttribute(6, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ToggleExpanded));
            builder.OpenComponent<TelerikIcon>(7);
            // The chevron points up while expanded and down while collapsed.
            builder.AddAttribute(8, "Icon", expanded ? FontIcon.ChevronUp : FontIcon.ChevronDown);
            builder.CloseComponent();
            builder.CloseElement();
            builder.AddMarkupContent(9, "\r\n\r\n        ");
            // A null name or birthdate renders nothing, so the header still renders before the
            // customer has loaded.
            builder.AddContent(10, Customer?.FirstName);
            builder.AddContent(11, " ");
            builder.AddContent(12, Customer?.LastName);
            builder.AddContent(13, " | ");
            builder.AddContent(14, Customer?.Birthdate?.ToShortDateString());
            builder.CloseElement();

            // When collapsed, only the header label is rendered.
            if (expanded)
            {
                //  Summary items
                builder.OpenElement(15, "ul");
                builder.AddAttribute(16, "class", "floating-summary-information");
                // Each iteration reuses sequence numbers 17 to 25, which is valid because they
                // come from the same source position.
                foreach (var name in customerInfo.Keys)
                {
                    builder.OpenElement(17, "li");
                    builder.AddAttribute(18, "class", "floating-summary-information-item");
                    builder.OpenElement(19, "label");
                    builder.AddAttribute(20, "class", "floating-summary-information-item-name");
                    builder.AddContent(21, name);
                    builder.CloseElement();
                    builder.AddMarkupContent(22, "\r\n                    ");
                    builder.OpenElement(23, "label");
                    builder.AddAttribute(24, "class", "floating-summary-information-item-value");
                    // The value is looked up by the same key being enumerated, so it always
                    // exists.
                    builder.AddContent(25, customerInfo[name]);
                    builder.CloseElement();
                    builder.CloseElement();
                }
                builder.CloseElement();
                builder.AddMarkupContent(26, "\r\n        ");

                //  Tab bar
                builder.OpenElement(27, "ul");
                builder.AddAttribute(28, "class", "floating-summary-navbar");
                // Each tab gets its own outer sequence number, 29 to 33. AddNavItem wraps its
                // frames in a region, so its inner numbers can restart at 0.
                AddNavItem(builder, 29, CustomerTabType.Loans, "customer_tab_loans");
                AddNavItem(builder, 30, CustomerTabType.Workflow, "customer_tab_workflow");
                AddNavItem(builder, 31, CustomerTabType.Activity, "customer_tab_activity");
                AddNavItem(builder, 32, CustomerTabType.Documents, "customer_tab_documents");
                AddNavItem(builder, 33, CustomerTabType.References, "customer_tab_references");
                builder.CloseElement();
            }

            builder.CloseElement();
        }

        /// <summary>
        /// Adds one tab to the tab bar, marked as selected when it is the current tab
        /// </summary>
        private void AddNavItem(RenderTreeBuilder builder, int sequence, CustomerTabType tab, string resourceKey)
        {
            // The region gives this tab's frames a separate sequence space, so the repeated 0 to 4
            // below do not clash across the five calls.
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "li");
            // When the tab is not selected, this leaves a trailing space after
            // "floating-summary-nav-item".
            builder.AddAttribute(1, "class", "floating-summary-nav-item " + (SelectedTab == tab ? "selected" : string.Empty));
            // The lambda captures this call's tab, so each item reports its own tab. ChangeTab
            // then ignores clicks on the tab that is already selected.
            builder.AddAttribute(2, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ChangeTab(tab)));
            builder.AddContent(3, Lang[resourceKey].Value);
            builder.CloseElement();
            builder.AddMarkupContent(4, "\r\n            ");
            builder.CloseRegion();
        }
    }
}
