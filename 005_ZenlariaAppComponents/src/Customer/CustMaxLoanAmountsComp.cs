/*
 * Fetches the customer details at initialization and shows four maximum loan amounts as localized,
 * currency-formatted rows inside ComponentBaseLayout. The display flag keeps RenderContent empty
 * until the service call returns. Each amount goes through RenderAmountPiece, which draws either
 * the formatted value or an N/A label.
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

public class CustMaxLoanAmountsComp : ComponentBase
{
    #region Dependency Injections

    [Inject] private ICustomerService CustomerService { get; set; } = null!;
    [Inject] private IStringLocalizer<Lang> Lang { get; set; } = null!;

    #endregion

    #region State fields

    private CustomerDetails CustomerDetails { get; set; } = null!;
    /// <summary>
    /// Stays false until CustomerDetails is assigned, so rendering never reads the null!
    /// placeholder.
    /// </summary>
    private bool display = false;

    #endregion

    #region Lifecycle Methods

    protected override async Task OnInitializedAsync()
    {
        //Need to get fresh api data w/ hasloadmore param
        //To prevent customer history load inconsistency
        CustomerDetails = await CustomerService.GetCustomerDetails(
            false, true);

        display = true;
        // Queues a re-render now that the display guard lets the rows through.
        StateHasChanged();
    }

    #endregion

    #region Rendering

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<LayoutView>(0);
        builder.AddComponentParameter(1, "Layout", typeof(ComponentBaseLayout));
        builder.AddAttribute(2, "ChildContent", (RenderFragment)RenderContent);
        builder.CloseComponent();
    }

    private void RenderContent(RenderTreeBuilder builder)
    {
        // Blazor can render before the awaited call finishes, and this returns nothing during that
        // window.
        if (!display)
        {
            return;
        }

        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "component customer-max-loan-container");

        builder.OpenComponent<ComponentHeader>(2);
        builder.AddComponentParameter(3, "HeaderType", HeaderType.Component);
        builder.AddAttribute(4, "ChildContent", (RenderFragment)(header =>
        {
            header.OpenElement(0, "label");
            header.AddContent(1, Lang["customer_header_max_loan_amounts"]);
            header.CloseElement();
        }));
        builder.CloseComponent();

        builder.OpenElement(5, "div");
        builder.AddAttribute(6, "class", "cust-info-container");

        // Fixed row sequences 10 to 13 let the diff match each amount row across renders. Each row
        // opens a region, so the inner numbers restart at 0.
        RenderAmountPiece(builder, 10, "customer_max_advance", CustomerDetails.MaxAdvLoanAmount);
        RenderAmountPiece(builder, 11, "customer_max_title", CustomerDetails.MaxTtlLoanAmount);
        RenderAmountPiece(builder, 12, "customer_max_loc", CustomerDetails.MaxLocLoanAmount);
        RenderAmountPiece(builder, 13, "customer_max_installment", CustomerDetails.MaxIntLoanAmount);

        builder.CloseElement();
        builder.CloseElement();
    }

    /// <summary>
    /// Builds one label-over-value row. A null amount renders an N/A label in place of text. A
    /// value uses the current culture's currency format: 2500 becomes $2,500.00 under en-US.
    /// </summary>
    private void RenderAmountPiece(RenderTreeBuilder builder, int sequence, string headerKey, decimal? amount)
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
        builder.AddAttribute(7, "class", "customer-loan-text");
        // The two branches emit different frame kinds, text and markup, so they take distinct
        // sequences 8 and 9.
        if (amount.HasValue)
        {
            builder.AddContent(8, amount.Value.ToString("c"));
        }
        else
        {
            builder.AddMarkupContent(9, "<label>N/A</label>");
        }
        builder.CloseElement();
        builder.CloseElement();

        builder.CloseElement();
        builder.CloseRegion();
    }

    #endregion
}
