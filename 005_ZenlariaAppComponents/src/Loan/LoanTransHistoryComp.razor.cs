/*
 * Renders a titled Telerik grid of loan transaction rows with paging, sorting and a filter row.
 * OnInitialized fills GridData with a fixed in-memory list before the first render, and
 * BuildRenderTree builds the grid by hand, turning the static Columns table into one GridColumn
 * per entry. Rows use the nested TransHistory class.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Telerik.Blazor;
using Telerik.Blazor.Components;

namespace Zenlaria.App.Components.Loan
{
    public class LoanTransHistoryComp : ComponentBase
    {
        /// <summary>
        /// Each Field must match a TransHistory property name for the grid to bind it; "{0:C2}"
        /// shows money as currency with two decimals in the current culture, and null keeps the
        /// grid's default format for Date and Type.
        /// </summary>
        private static readonly (string Field, string? DisplayFormat)[] Columns =
        {
            ("Date", null),
            ("Type", null),
            ("Prin", "{0:C2}"),
            ("Fee", "{0:C2}"),
            ("Discount", "{0:C2}"),
            ("Change", "{0:C2}"),
            ("Total", "{0:C2}"),
            ("Balance", "{0:C2}")
        };

        /// <summary>
        /// Private and not a component parameter, so rows come only from OnInitialized.
        /// </summary>
        private List<TransHistory> GridData { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Sequence numbers are fixed constants per source position, as Blazor's diffing
            // expects; they must stay unique and stable across renders.
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "component");
            builder.AddMarkupContent(2, "<div class=\"component-title\"><label>Transaction History</label></div>\r\n    ");

            builder.OpenComponent<TelerikGrid<TransHistory>>(3);
            builder.AddComponentParameter(4, "Data", GridData);
            builder.AddComponentParameter(5, "Pageable", true);
            builder.AddComponentParameter(6, "Sortable", true);
            builder.AddComponentParameter(7, "FilterMode", GridFilterMode.FilterRow);
            builder.AddComponentParameter(8, "Class", "grid");
            builder.AddComponentParameter(9, "GridColumns", (RenderFragment)(columnsBuilder =>
            {
                foreach (var column in Columns)
                {
                    // The loop reuses sequence numbers 10 to 12 for every column, which Blazor
                    // accepts because they mark the code position, not the item.
                    columnsBuilder.OpenComponent<GridColumn>(10);
                    columnsBuilder.AddComponentParameter(11, "Field", column.Field);
                    // Only the money columns get a DisplayFormat parameter; Date and Type render
                    // with the grid's own formatting.
                    if (column.DisplayFormat != null)
                    {
                        columnsBuilder.AddComponentParameter(12, "DisplayFormat", column.DisplayFormat);
                    }
                    columnsBuilder.CloseComponent();
                }
            }));
            builder.CloseComponent();

            builder.CloseElement();
        }

        protected override void OnInitialized()
        {

            // Rows carry running balances: the third row adds a 35.00 fee to the 200.00 advance,
            // giving 235.00, and later rows with zero totals keep 235.00.
            GridData = new List<TransHistory>()
            {
                new TransHistory
                {
                    Id = 1,
                    Date = new DateTime(2022, 6, 8, 13, 14, 00),
                    Type = "Advance",
                    Prin = 200.00M,
                    Fee = 0.00M,
                    Discount = 0.00M,
                    Change = 0.00M,
                    Total = 200.00M,
                    Balance = 200.00M
                },
                new TransHistory
                {
                    Id = 2, Date = new DateTime(2022, 6, 8, 13, 14, 00),
                    Type = "Disburse to Customer - Cash",
                    Prin = 0.00M,
                    Fee = 0.00M,
                    Discount = 0.00M,
                    Change = 0.00M,
                    Total = 200.00M,
                    Balance = 200.00M
                },
                new TransHistory
                {
                    Id = 3,
                    Date = new DateTime(2022, 6, 8, 13, 14, 00),
                    Type = "Advance Fee - Advance Fee",
                    Prin = 0.00M,
                    Fee = 35.00M,
                    Discount = 0.00M,
                    Change = 0.00M,
                    Total = 35.00M,
                    Balance =235.00M
                },
                new TransHistory
                {
                    Id = 4,
                    Date = new DateTime(2022, 6, 18, 14, 01, 00),
                    Type = "Misc Fee - Payment Plan",
                    Prin = 0.00M,
                    Fee = 0.00M,
                    Discount = 0.00M,
                    Change = 0.00M,
                    Total = 0.00M,
                    Balance = 235.00M
                },
                new TransHistory
                {
                    Id = 5,
                    Date = new DateTime(2022, 6, 18, 14, 04, 00),
                    Type = "Misc Fee - Payment Plan",
                    Prin = 0.00M,
                    Fee = 0.00M,
                    Discount = 0.00M,
                    Change = 0.00M,
                    Total = 0.00M,
                    Balance = 235.00M
                },
               
            };
            // ComponentBase's OnInitialized does nothing, so calling it after filling GridData
            // does not change the result.
            base.OnInitialized();
        }
        
        /// <summary>
        /// One grid row; Id is not listed in Columns, so it is not shown.
        /// </summary>
        public class TransHistory
        {
            public int Id { get; set; }
            public DateTime Date { get; set; }
            public string Type { get; set; }
            public decimal Prin { get; set; }
            public decimal Fee { get; set; }
            public decimal Discount { get; set; }
            public decimal Change { get; set; }
            public decimal Total { get; set; }
            public decimal Balance { get; set; }
        }
    }
}
