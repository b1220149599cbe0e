/*
 * Loads the loan history through the injected customer service once at initialization and renders
 * it as a localized panel of labelled values inside ComponentBaseLayout. BuildRenderTree can run
 * before the awaits finish, so RenderContent stays empty until the display flag is set. Each row
 * goes through RenderInfoPiece, which pairs a header label with a value fragment.
 * RenderHighlighted and the shared NotAvailable fragment supply the value markup for the optional
 * fields.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Zenlaria.App.Components.Component;
using Zenlaria.App.Components.Enumeration;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.Shared.Api.Models.Customer;

namespace Zenlaria.App.Components.Customer;

public class CustLoanInfoComp : ComponentBase
{
    #region Injections

    [Inject] private ICustomerService CustomerService { get; set; } = null!;
    [Inject] private IStringLocalizer<Lang> Lang { get; set; } = null!;

    #endregion

    #region State Fields

    private CustomerModel customer = null!;
    private LoanHistory loanHistory = null!;
    /// <summary>
    /// Guards RenderContent: it stays false until both service calls have returned, so the render
    /// code never reads the null! placeholders.
    /// </summary>
    private bool display = false;

    #endregion

    #region Lifecycle Methods

    protected override async Task OnInitializedAsync()
    {
        //Need to get fresh api data w/ hasloadmore param
        //To prevent customer history load inconsistency
        customer = await CustomerService.GetCustomer(false);
        // The two calls are awaited one after the other. If either throws, display is never set to
        // true.
        loanHistory = await CustomerService.GetLoanHistory(false);

        display = true;
        // Queues a re-render so that RenderContent, now past the display guard, draws the loaded
        // values.
        StateHasChanged();
    }

    #endregion

    #region Rendering

    /// <summary>
    /// Static and stateless, so every instance and every row that shows N/A shares this one
    /// fragment.
    /// </summary>
    private static readonly RenderFragment NotAvailable = builder => builder.AddMarkupContent(0, "<span>N/A</span>");

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // The layout receives RenderContent as its ChildContent, so the layout renders even while
        // the content is still empty.
        builder.OpenComponent<LayoutView>(0);
        builder.AddComponentParameter(1, "Layout", typeof(ComponentBaseLayout));
        builder.AddAttribute(2, "ChildContent", (RenderFragment)RenderContent);
        builder.CloseComponent();
    }

    private void RenderContent(RenderTreeBuilder builder)
    {
        // On renders before OnInitializedAsync completes, this yields nothing.
        if (!display)
        {
            return;
        }

        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "component");

        builder.OpenComponent<ComponentHeader>(2);
        builder.AddComponentParameter(3, "HeaderType", HeaderType.Component);
        builder.AddAttribute(4, "ChildContent", (RenderFragment)(header =>
        {
            header.OpenElement(0, "label");
            header.AddContent(1, Lang["customer_header_loan_info"]);
            header.CloseElement();
        }));
        builder.CloseComponent();

        builder.OpenElement(5, "div");
        builder.AddAttribute(6, "class", "cust-info-container");

        // Each row gets a fixed sequence from 10 to 21 so the diff matches it across renders.
        // RenderInfoPiece opens a region at that number, which lets every row reuse inner
        // sequences from 0.
        RenderInfoPiece(builder, 10, "customer_loan_info_loans", "customer-loan-text",
            value => value.AddContent(0, loanHistory.NumLoans));

        RenderInfoPiece(builder, 11, "customer_loan_info_first_loan", "customer-loan-text", value =>
        {
            // DateTime.MinValue counts as no date. A null FirstLoan fails this comparison and
            // takes the else branch, where ?. yields null text, so the span renders empty rather
            // than N/A.
            if (loanHistory.FirstLoan == DateTime.MinValue)
            {
                value.AddContent(0, NotAvailable);
            }
            else
            {
                value.OpenElement(1, "span");
                value.AddContent(2, loanHistory.FirstLoan?.ToShortDateString());
                value.CloseElement();
            }
        });

        RenderInfoPiece(builder, 12, "customer_loan_info_most_recent_loan", "customer-loan-text", value =>
        {
            if (loanHistory.LastLoan == DateTime.MinValue)
            {
                value.AddContent(0, NotAvailable);
            }
            else
            {
                value.AddContent(1, loanHistory.LastLoan?.ToShortDateString());
            }
        });

        // "N0" groups thousands and drops decimals: 1234 becomes 1,234 under an en-US culture. A
        // null count gives null text, not the N/A fragment.
        RenderInfoPiece(builder, 13, "customer_loan_info_paid", "customer-loan-text customer-primary-color",
            value => value.AddContent(0, loanHistory.NumPaid?.ToString("N0")));

        RenderInfoPiece(builder, 14, "customer_loan_info_nsf", "customer-loan-text customer-warning-color",
            value => value.AddContent(0, loanHistory.NumNsf?.ToString("N0")));

        RenderInfoPiece(builder, 15, "customer_loan_info_legal", "customer-loan-text customer-warning-color",
            value => value.AddContent(0, loanHistory.NumLegal?.ToString("N0")));

        RenderInfoPiece(builder, 16, "customer_loan_info_chargeoff", "customer-loan-text customer-warning-color",
            value => value.AddContent(0, loanHistory.NumChargeoff?.ToString("N0")));

        RenderInfoPiece(builder, 17, "customer_loan_info_default", "customer-loan-text customer-warning-color",
            value => value.AddContent(0, loanHistory.NumDefault?.ToString("N0")));

        RenderInfoPiece(builder, 18, "customer_loan_info_avg_loan", "customer-loan-text", value =>
        {
            if (loanHistory.AvgLoan.HasValue)
            {
                // "c" uses the current culture's currency format: 1500 becomes $1,500.00 under
                // en-US.
                RenderHighlighted(value, "customer-loan-text customer-primary-color", loanHistory.AvgLoan?.ToString("c"));
            }
            else
            {
                value.AddContent(0, NotAvailable);
            }
        });

        RenderInfoPiece(builder, 19, "customer_loan_info_avg_pmt", "customer-loan-text", value =>
        {
            if (loanHistory.AvgPmtAmt.HasValue)
            {
                RenderHighlighted(value, "customer-loan-text customer-primary-color", loanHistory.AvgPmtAmt?.ToString("c"));
            }
            else
            {
                value.AddContent(0, NotAvailable);
            }
        });

        RenderInfoPiece(builder, 20, "customer_loan_info_first_pmt_defaults", "customer-loan-text", value =>
        {
            // Whether a value or N/A is shown is decided by AvgPmtAmt.HasValue. FirstPmtDefaults
            // is then formatted with "N0".
            if (loanHistory.AvgPmtAmt.HasValue)
            {
                RenderHighlighted(value, "customer-loan-text customer-warning-color", loanHistory.FirstPmtDefaults?.ToString("N0"));
            }
            else
            {
                value.AddContent(0, NotAvailable);
            }
        });

        RenderInfoPiece(builder, 21, "customer_loan_info_avg_days_late", "customer-loan-text", value =>
        {
            // This uses the same AvgPmtAmt test. AvgDaysLate is added raw, with no format string.
            if (loanHistory.AvgPmtAmt.HasValue)
            {
                value.OpenElement(1, "span");
                value.AddAttribute(2, "class", "customer-loan-text customer-warning-color");
                value.AddContent(3, loanHistory.AvgDaysLate);
                value.CloseElement();
            }
            else
            {
                value.AddContent(0, NotAvailable);
            }
        });

        builder.CloseElement();
        builder.CloseElement();
    }

    /// <summary>
    /// Emits a cust-info-piece div that holds a localized header label and a span with valueClass
    /// around the value fragment. AddContent with a RenderFragment opens its own region, so the
    /// fragment's sequence numbers never clash with the 0 to 8 used here.
    /// </summary>
    private void RenderInfoPiece(RenderTreeBuilder builder, int sequence, string headerKey, string valueClass, RenderFragment value)
    {
        builder.OpenRegion(sequence);
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "cust-info-piece");

        builder.OpenElement(2, "label");
        builder.AddAttribute(3, "class", "component-content-header");
        builder.AddContent(4, Lang[headerKey]);
        builder.CloseElement();

        builder.OpenElement(5, "div");
        builder.OpenElement(6, "span");
        builder.AddAttribute(7, "class", valueClass);
        builder.AddContent(8, value);
        builder.CloseElement();
        builder.CloseElement();

        builder.CloseElement();
        builder.CloseRegion();
    }

    /// <summary>
    /// Its fixed sequences 1 to 3 only need to be unique within the value fragment that calls it. A
    /// null text gives an empty span.
    /// </summary>
    private static void RenderHighlighted(RenderTreeBuilder builder, string cssClass, string? text)
    {
        builder.OpenElement(1, "span");
        builder.AddAttribute(2, "class", cssClass);
        builder.AddContent(3, text);
        builder.CloseElement();
    }

    #endregion

}
