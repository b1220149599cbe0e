/*
 * Shows a loan's payment schedule as a fixed-height Telerik grid with no paging, sorting or
 * filtering, bound directly to Loan.PaymentSchedule. With no Loan, only the empty container div
 * renders. Five columns show payment number, period start, period end, day count and payment
 * amount as currency.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using Telerik.Blazor;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.ResourceFiles;

namespace Zenlaria.App.Components.Loan;

public class LoanPaymentSchedule : ComponentBase
{
    [Parameter]
    public Zenlaria.Shared.Api.Models.Loan.Loan Loan { get; set; }

    [Inject]
    private IStringLocalizer<Lang> Localizer { get; set; }

    protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
    {
        __builder.OpenElement(0, "div");
        __builder.AddAttribute(1, "class", "component");

        // Nothing inside the container is rendered until a Loan is supplied.
        if (Loan != null)
        {
            // Set scrollbar depending on the number of records returned
            var scrollClasses = "grid";
            // More than 15 schedule items add the scrollbar class, and 15 or fewer add
            // no-scrollbar. For example, 12 payments give "grid no-scrollbar". Count() walks the
            // schedule on every render.
            scrollClasses = Loan.PaymentSchedule.Count() > 15 ? scrollClasses += " scrollbar" : scrollClasses += " no-scrollbar";

            // Grid rows are LoanPaymentScheduleItem objects, so each column's Field string must
            // name one of that type's properties.
            __builder.OpenComponent<Telerik.Blazor.Components.TelerikGrid<Zenlaria.Shared.Api.Models.Loan.LoanPaymentScheduleItem>>(2);
            __builder.AddComponentParameter(3, "Data", Loan.PaymentSchedule);
            __builder.AddComponentParameter(4, "Pageable", false);
            __builder.AddComponentParameter(5, "Sortable", false);
            __builder.AddComponentParameter(6, "FilterMode", GridFilterMode.None);
            __builder.AddComponentParameter(7, "Class", scrollClasses);
            // The height stays at 400px whatever the row count. Only the scrollbar class changes
            // with the number of items.
            __builder.AddComponentParameter(8, "Height", "400px");
            __builder.AddComponentParameter(9, "GridColumns", 
            (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) =>
            {
                __builder2.OpenComponent<Telerik.Blazor.Components.GridColumn>(10);
                __builder2.AddComponentParameter(11, "Field", "PaymentNumber");
                __builder2.AddComponentParameter(12, "Title", (string)Localizer["loanpaymentschedule_paymentnumber"]);
                __builder2.CloseComponent();

                __builder2.AddMarkupContent(13, "\r\n                    ");
                __builder2.OpenComponent<Telerik.Blazor.Components.GridColumn>(14);
                __builder2.AddComponentParameter(15, "Field", "PeriodStart");
                __builder2.AddComponentParameter(16, "Title", (string)Localizer["loanpaymentschedule_periodstart"]);
                __builder2.CloseComponent();

                __builder2.AddMarkupContent(17, "\r\n                    ");
                __builder2.OpenComponent<Telerik.Blazor.Components.GridColumn>(18);
                __builder2.AddComponentParameter(19, "Field", "PeriodEnd");
                __builder2.AddComponentParameter(20, "Title", (string)Localizer["loanpaymentschedule_periodend"]);
                __builder2.CloseComponent();

                __builder2.AddMarkupContent(21, "\r\n                    ");
                __builder2.OpenComponent<Telerik.Blazor.Components.GridColumn>(22);
                __builder2.AddComponentParameter(23, "Field", "PeriodDays");
                __builder2.AddComponentParameter(24, "Title", (string)Localizer["loanpaymentschedule_days"]);
                __builder2.CloseComponent();

                __builder2.AddMarkupContent(25, "\r\n                    ");
                __builder2.OpenComponent<Telerik.Blazor.Components.GridColumn>(26);
                __builder2.AddComponentParameter(27, "Field", "PaymentAmount");
                __builder2.AddComponentParameter(28, "Title", (string)Localizer["loanpaymentschedule_paymentamount"]);
                // The {0:C2} format shows each amount as currency with two decimals. Other columns
                // use the grid's default display.
                __builder2.AddComponentParameter(29, "DisplayFormat", "{0:C2}");
                __builder2.CloseComponent();
            }));
            __builder.CloseComponent();
        }

        __builder.CloseElement();
    }
}
