/*
 * Shows a loan's fees in a Telerik grid with three columns: fee name, a formatted amount and an
 * effective date. OnParametersSet turns each LoanFeeItem of the Loan parameter into a LoanData
 * row, and BuildRenderTree binds that cached array to the grid, so rows are rebuilt only when
 * parameters are set. Each row takes one amount form, checking APR first, then percentage, then
 * dollars. It also moves the fee date up to the loan's funding or origination date when the fee
 * date is earlier.
 */
using System.Globalization;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.Shared.Api.Models.Loan;

namespace Zenlaria.App.Components.Loan
{
    public class LoanFees : ComponentBase
    {
        [Parameter]
        public Zenlaria.Shared.Api.Models.Loan.Loan Loan { get; set; }

        [Inject]
        private IStringLocalizer<Lang> Localizer { get; set; }

        /// <summary>
        /// Rows bound to the grid. The field is kept as an empty array rather than null, so the row
        /// count in BuildRenderTree and the grid's Data are always usable.
        /// </summary>
        private LoanData[] loanDisplayData = Array.Empty<LoanData>();

        protected override void OnParametersSet()
        {
            // A missing Loan and a missing fee list both give an empty grid. The field is reset so
            // rows from an earlier Loan do not stay on screen.
            if (Loan?.LoanFees == null)
            {
                loanDisplayData = Array.Empty<LoanData>();
                return;
            }

            // Each row also gets the whole Loan so it can fall back on the loan's funding or
            // origination date.
            loanDisplayData = Loan.LoanFees.Select(x => new LoanData(x, Loan)).ToArray();
        }

        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            __builder.OpenElement(0, "div");
            __builder.AddAttribute(1, "class", "component");

            // set scrollbar depending on the number of records returned
            var scrollClasses = "grid";
            // More than 15 rows adds the scrollbar class, and 15 or fewer adds no-scrollbar. For
            // example, 16 fees give "grid scrollbar" and 15 give "grid no-scrollbar".
            scrollClasses = loanDisplayData.Count() > 15 ? scrollClasses += " scrollbar" : scrollClasses += " no-scrollbar";

            __builder.OpenComponent<Telerik.Blazor.Components.TelerikGrid<LoanData>>(2);
            __builder.AddComponentParameter(3, "Data", loanDisplayData);
            __builder.AddComponentParameter(4, "Class", scrollClasses);
            __builder.AddComponentParameter(5, "Pageable", false);
            // Each column's Field string must match a LoanData property name, because the grid
            // binds by name. Renaming a property without changing its string leaves that column
            // blank.
            __builder.AddComponentParameter(6, "GridColumns", 
            (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) =>
            {
                __builder2.OpenComponent<Telerik.Blazor.Components.GridColumn>(7);
                __builder2.AddComponentParameter(8, "Field", "FeeName");
                __builder2.AddComponentParameter(9, "Title", (string)Localizer["loanfees_feename"]);
                __builder2.CloseComponent();

                __builder2.AddMarkupContent(10, "\r\n                 ");
                __builder2.OpenComponent<Telerik.Blazor.Components.GridColumn>(11);
                __builder2.AddComponentParameter(12, "Field", "DisplayAmount");
                // The amount column has an empty title, so its header shows no text.
                __builder2.AddComponentParameter(13, "Title", "");
                __builder2.CloseComponent();

                __builder2.AddMarkupContent(14, "\r\n                 ");
                __builder2.OpenComponent<Telerik.Blazor.Components.GridColumn>(15);
                __builder2.AddComponentParameter(16, "Field", "EffectiveDate");
                __builder2.AddComponentParameter(17, "Title", (string)Localizer["loanfees_effectivedate"]);
                __builder2.CloseComponent();
            }));
            __builder.CloseComponent();

            __builder.CloseElement();
        }

        /// <summary>
        /// Formats loan fee for display
        /// </summary>
        private class LoanData
        {
            /// <summary>
            /// When several amount forms are set, APR takes precedence over percentage and
            /// percentage over dollars. When none is set, the amount cell shows empty text.
            /// </summary>
            public LoanData(LoanFeeItem item, Zenlaria.Shared.Api.Models.Loan.Loan loan)
            {
                FeeName = item.FeeName;

                if (item.APRRate is not null)
                {
                    // N3 keeps three decimals, so an APR of 5.25 shows as "5.250% APR".
                    DisplayAmount = $"{item.APRRate:N3}% APR";
                }
                else if (item.PercentageRate is not null)
                {
                    // The percentage is rounded to three decimals (banker's rounding) before N3
                    // formatting, so 2.5 shows as "2.500%" and 3.5 as "3.500%".
                    DisplayAmount = $"{Math.Round(Convert.ToDecimal(item.PercentageRate), 3, MidpointRounding.ToEven):N3}%";
                }
                else if (item.DollarAmount is not null)
                {
                    // Formats with the fixed en-US culture whatever the user's culture is, so 25
                    // shows as "$25.00".
                    DisplayAmount = item.DollarAmount.Value.ToString("C2", currencyCulture);
                }
                else
                {
                    DisplayAmount = string.Empty;
                }

                // An unset (default) fee date, or one earlier than the loan's start, is replaced
                // by the start. The start is FundingDate when present, else OriginationDate. For
                // example, a fee dated one day before funding shows the funding date instead.
                if (item.EffectiveDate != default
                    && item.EffectiveDate >= (loan.FundingDate ?? loan.OriginationDate))
                {
                    EffectiveDate = item.EffectiveDate;
                }
                else
                {
                    EffectiveDate = loan.FundingDate ?? loan.OriginationDate;
                }
            }

            /// <summary>
            /// This field initializer runs before the constructor body, so the culture is ready
            /// when the dollar branch formats with it.
            /// </summary>
            private readonly CultureInfo currencyCulture = CultureInfo.CreateSpecificCulture("en-US");

            public string FeeName { get; set; }
            public string DisplayAmount { get; set; }
            public DateOnly? EffectiveDate { get; set; }
        }
    }
}
