/*
 * Shows a customer status card. On first initialization it loads the customer and a loan history
 * from the injected customer service, then renders the card inside a LayoutView: a header, the
 * localized status, an optional open-balance link and the days-late count. Rendering is split into
 * the top-level layout call and two render-fragment methods, one for the card body and one for the
 * header label. Until both loads finish, Display is false, so the layout renders with no card
 * content.
 */
using CustomerStatus = Zenlaria.Lms.Api.Enumeration.Customer.CustomerStatus;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using System.Threading.Tasks;
using Zenlaria.App.Components.Component;
using Zenlaria.App.Components.Enumeration;
using Zenlaria.App.Components.Helper;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.Lms.Api.Enumeration.Customer;
using Zenlaria.Shared.Api.Models.Customer;

namespace Zenlaria.App.Components.Customer;

public class CustStatusComp : ComponentBase
{
    /// <summary>
    /// Added as a bare attribute to every rendered element; the same literal value is also written
    /// into the Open Balance label markup, so changing this constant alone leaves that label with
    /// the old value.
    /// </summary>
    private const string ScopeAttribute = "b-i3lzc5weq1";

    /// <summary>
    /// The parent may set this, but OnInitializedAsync overwrites it with the service result, and
    /// the render methods read whichever value is current.
    /// </summary>
    [Parameter]
    public CustomerModel Customer { get; set; }

    #region Dependency Injection

    [Inject]
    private ICustomerService CustomerService { get; set; }

    [Inject]
    private IStringLocalizer<Lang> Lang { get; set; }

    #endregion

    /// <summary>
    /// Gates all card content; it stays false until both service calls in OnInitializedAsync have
    /// returned.
    /// </summary>
    private bool Display { get; set; }

    private LoanHistory LoanHistory { get; set; }

    /// <summary>
    /// Initializes the component asynchronously.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
			// The loan history is requested only after the customer call completes, and the
			// fetched customer replaces whatever the parent passed in.
			Customer = await this.CustomerService.GetCustomer(false);
			this.LoanHistory = await this.CustomerService.GetLoanHistory(false);

			// Display is set before the render request so that this render emits the card body
			// instead of an empty layout.
			Display = true;
			this.StateHasChanged();
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // ComponentBaseLayout wraps the card because RenderStatusContent is passed as the
        // LayoutView's ChildContent; sequence numbers are fixed per call site so the renderer can
        // diff, and the fragments continue from 3 onward.
        builder.OpenComponent<LayoutView>(0);
        builder.AddComponentParameter(1, "Layout", typeof(ComponentBaseLayout));
        builder.AddAttribute(2, "ChildContent", new RenderFragment(RenderStatusContent));
        builder.CloseComponent();
    }

    private void RenderStatusContent(RenderTreeBuilder builder)
    {
        if (Display)
        {
            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "component customer-status-component-container");
            builder.AddAttribute(5, ScopeAttribute);
            builder.OpenComponent<ComponentHeader>(6);
            builder.AddComponentParameter(7, "HeaderType", HeaderType.Component);
            builder.AddAttribute(8, "ChildContent", new RenderFragment(RenderHeaderLabel));
            builder.CloseComponent();
            builder.AddMarkupContent(12, "\r\n            ");
            builder.OpenElement(13, "div");
            builder.AddAttribute(14, "class", "cust-info-container");
            builder.AddAttribute(15, ScopeAttribute);

            builder.OpenElement(16, "div");
            builder.AddAttribute(17, "class", "cust-info-piece");
            builder.AddAttribute(18, ScopeAttribute);
            builder.OpenElement(19, "label");
            builder.AddAttribute(20, "class", "component-content-header");
            builder.AddAttribute(21, ScopeAttribute);
            builder.AddContent(22, Lang["customer_status_status"].Value);
            builder.CloseElement();
            builder.AddMarkupContent(23, "\r\n                    ");
            builder.OpenElement(24, "div");
            builder.AddAttribute(25, ScopeAttribute);
            builder.OpenElement(26, "span");
            builder.AddAttribute(27, "class", "customer-loan-text");
            builder.AddAttribute(28, ScopeAttribute);
            // A null Customer skips the warning branch and falls into the else branch, which then
            // shows no status text.
            if (Customer?.Status == CustomerStatus.OnHold)
            {
                builder.OpenElement(29, "label");
                builder.AddAttribute(30, "class", "customer-warning-color");
                builder.AddAttribute(31, ScopeAttribute);
                // The enum description is used as the localizer key, and only the OnHold status
                // gets the warning colour class.
                builder.AddContent(32, Lang[Misc.GetEnumDescription(Customer.Status)].Value);
                builder.CloseElement();
            }
            else
            {
                builder.OpenElement(33, "label");
                builder.AddAttribute(34, ScopeAttribute);
                builder.AddContent(35, Customer == null ? "" : Lang[Misc.GetEnumDescription(Customer.Status)].Value);
                builder.CloseElement();
            }
            // Closes the status span, its wrapper div and the status cust-info-piece, in that
            // order.
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            // This is a lifted comparison: a null LoanHistory or a null OsBalance compares as
            // false, so the balance row appears only for a positive balance.
            if (LoanHistory?.OsBalance > 0)
            {
                builder.OpenElement(36, "div");
                builder.AddAttribute(37, "class", "cust-info-piece");
                builder.AddAttribute(38, ScopeAttribute);
                builder.AddMarkupContent(39, "<label class=\"component-content-header\" b-i3lzc5weq1>Open Balance</label>\r\n                        ");
                builder.OpenElement(40, "div");
                builder.AddAttribute(41, ScopeAttribute);
                builder.OpenElement(42, "span");
                builder.AddAttribute(43, "class", "customer-loan-text");
                builder.AddAttribute(44, ScopeAttribute);
                builder.OpenElement(45, "label");
                builder.AddAttribute(46, ScopeAttribute);
                builder.OpenElement(47, "a");
                // The link carries OsHdrId in its query string and shows OsLoandId as its tooltip,
                // opening in a new tab.
                builder.AddAttribute(48, "href", "/loan/action.aspx?hid=" + LoanHistory.OsHdrId);
                builder.AddAttribute(49, "title", LoanHistory.OsLoandId);
                builder.AddAttribute(50, "target", "_blank");
                builder.AddAttribute(51, ScopeAttribute);
                // Format "c" follows the current culture's currency pattern; for example, 1234.5
                // under en-US becomes $1,234.50.
                builder.AddContent(52, LoanHistory.OsBalance?.ToString("c"));
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
            }

            builder.OpenElement(53, "div");
            builder.AddAttribute(54, "class", "cust-info-piece");
            builder.AddAttribute(55, ScopeAttribute);
            builder.OpenElement(56, "label");
            builder.AddAttribute(57, "class", "component-content-header");
            builder.AddAttribute(58, ScopeAttribute);
            builder.AddContent(59, Lang["customer_status_open_days_late"].Value);
            builder.CloseElement();
            builder.AddMarkupContent(60, "\r\n                    ");
            builder.OpenElement(61, "div");
            builder.AddAttribute(62, ScopeAttribute);
            builder.OpenElement(63, "span");
            builder.AddAttribute(64, "class", "customer-loan-text");
            builder.AddAttribute(65, ScopeAttribute);
            builder.OpenElement(66, "label");
            // The warning class applies only when days late is a positive number; a null or zero
            // value gives an empty class.
            builder.AddAttribute(67, "class", LoanHistory?.OsDaysLate > 0 ? "customer-warning-color" : "");
            builder.AddAttribute(68, ScopeAttribute);
            // With no loan history the count is null, yet the row still renders the space and the
            // localized suffix.
            builder.AddContent(69, LoanHistory?.OsDaysLate);
            builder.AddContent(70, " ");
            builder.AddContent(71, Lang["Days Late"].Value);
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            // These last two closes end cust-info-container and the outer component div opened at
            // the top of the block, so the balance and days-late rows share the status row's
            // container.
            builder.CloseElement();
            builder.CloseElement();
        }
    }

    /// <summary>
    /// Rendered as the ComponentHeader's ChildContent; its sequence numbers 9–11 fill the gap
    /// between the caller's 8 and 12.
    /// </summary>
    private void RenderHeaderLabel(RenderTreeBuilder builder)
    {
        builder.OpenElement(9, "label");
        builder.AddAttribute(10, ScopeAttribute);
        builder.AddContent(11, Lang["customer_header_status"].Value);
        builder.CloseElement();
    }
}
