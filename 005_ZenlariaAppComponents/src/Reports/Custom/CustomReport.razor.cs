/*
 * Shows the rows of a selected query in a Telerik grid that has export, print, page-size and
 * per-row navigation controls. When parameters are set, OnParametersSetAsync fetches the rows from
 * IReportService and sets Display. BuildRenderTree reads Display to decide whether to emit the
 * grid at all. The grid's toolbar, export settings and columns are passed in as RenderFragments
 * built by the helper methods. The command column calls BuildLinkButtons for each row to add
 * customer and loan buttons, whose handlers navigate using ids read back from that row's
 * ExpandoObject. pageSize is state shared by the drop-down callback and the grid's PageSize
 * attribute.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Dynamic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using Telerik.Blazor;
using Telerik.Blazor.Components;
using Telerik.Blazor.Components.Common.Grid;
using Telerik.FontIcons;
using Zenlaria.App.Components.Services;

namespace Zenlaria.App.Components.Reports.Custom
{
    public class CustomReport : ComponentBase
    {
        private const string WarningMarkup = "<div style=\"border: 1px solid var(--accent-4); border-radius: 7px; padding: 0.5rem; font-size: 14px; background-color: var(--accent-3);\"><span style=\"font-weight: bold; color: red;\">Warning!</span><br>\r\n                    <span>Your search returned over 1,000 rows, you should consider refining your custom report search filters.</span></div>";

        private const string PrintStyleMarkup = "<style>\r\n        /*Print Grid CSS - This is still work in progress and not complete so leaving here instead of moving it to css file*/\r\n        @media print {\r\n            /* Hide elements from the page you do not want printed, customize the page */\r\n            .drawer-container, .top-row { display: none; }\r\n\r\n            html { font: 11pt sans-serif; }\r\n\r\n            /* sample customizations for the grid when printed */\r\n            .k-grid { border-top-width: 0; }\r\n\r\n            .k-grid, .k-grid-content { height: auto !important; }\r\n\r\n            .k-grid-header { padding-right: 0 !important; }\r\n\r\n            .k-grid-content { overflow: visible !important; }\r\n\r\n            table.k-grid table {\r\n                table-layout: auto;\r\n                width: 100% !important;\r\n            }\r\n\r\n            .k-grid .k-grid-header th { border-top: 1px solid; }\r\n\r\n            .k-filter-row, .k-grid-pager, .k-grouping-header, .k-grid-toolbar, .k-grid-pager > .k-link { display: none; }\r\n        }\r\n    </style>";

        /// <summary>
        /// Each Field must match a key in the ExpandoObject rows, because the grid binds by that
        /// name. Title is the header text and Width the column width. BuildColumns adds the columns
        /// in this order.
        /// </summary>
        private static readonly (string Field, string Title, string Width)[] gridColumns = new[]
        {
            ("hnd_customer_id", "Customer Id", "60px"),
            ("hnd_loan_id", "Loan Id", "60px"),
            ("Loan Id", "Loan", "100px"),
            ("Customer Name", "Customer Name", "280px"),
            ("Email Address", "EmailAddress", "280px"),
            ("Store Id", "Store Id", "50px"),
        };

        [Inject]
        IJSRuntime JSRuntime { get; set; }

        [Inject]
        private NavigationManager NavigationManager { get; set; }

        [Inject]
        private IReportService ReportService { get; set; }

        [Parameter]
        public int QueryId { get; set; }

        /// <summary>
        /// Null until a nonzero QueryId has been loaded; BuildRenderTree reads it only when Display
        /// is true.
        /// </summary>
        public List<Object> GridData { get; set; }

        /// <summary>
        /// Written by RowsDropDownValueChanged and read by both the grid's PageSize and the
        /// drop-down's Value, so the two stay in step.
        /// </summary>
        private int pageSize = 10;

        private int[] pageSizeOptions = new int[] { 10, 20, 50, 100 };

        /// <summary>
        /// Gate for BuildRenderTree: true only after a nonzero QueryId returned at least one row.
        /// </summary>
        private bool Display { get; set; } = false;

        protected override async Task OnInitializedAsync()
        {
            await base.OnInitializedAsync();
            StateHasChanged();
        }

        // Load the grid data for the selected query.
        protected async override Task OnParametersSetAsync()
        {
            // QueryId 0 is treated as no selection: nothing is fetched and the grid is hidden.
            if (QueryId != 0)
            {
                GridData = new List<object>();
                // Convert.ToUInt32 throws OverflowException for a negative QueryId, so only
                // non-negative ids reach the service.
                var result = await ReportService.GetMockCustomReportDataByQueryAsync(Convert.ToUInt32(QueryId));
                GridData = result;
                // A null result and an empty list both hide the grid, which also keeps
                // BuildRenderTree from reading Count on null.
                if (GridData != null && GridData.Count > 0)
                {
                    Display = true;
                }
                else
                {
                    Display = false;
                }
            }
            else
            {
                Display = false;
            }
        }

        /// <summary>
        /// Scans the clicked row's key-value pairs for hnd_customer_id and navigates to that
        /// customer's page. For example, a row with hnd_customer_id = 42 targets /customernew/42.
        /// args.Item is cast with as, so a row that is not an ExpandoObject yields null and the
        /// foreach throws.
        /// </summary>
        private void CustomerOnClickHandler(GridCommandEventArgs args)
        {
            Console.WriteLine(args.Item);
            var item = args.Item as ExpandoObject;
            foreach (var i in item)
            {
                var expro = (KeyValuePair<string, dynamic>)i;
                if (expro.Key == "hnd_customer_id")
                {
                    // Passing false leaves forceLoad off, so navigation stays client-side without
                    // a full page reload.
                    NavigationManager.NavigateTo($"/customernew/{expro.Value.ToString()}", false);
                }
            }
        }

        /// <summary>
        /// Same scan as CustomerOnClickHandler, but for hnd_loan_id, which is passed as the hid
        /// query value; for example, 17 gives /loan/action?hid=17.
        /// </summary>
        private void LoanOnClickHandler(GridCommandEventArgs args)
        {
            Console.WriteLine(args.Item);
            var item = args.Item as ExpandoObject;
            foreach (var i in item)
            {
                var expro = (KeyValuePair<string, dynamic>)i;
                if (expro.Key == "hnd_loan_id")
                {
                    NavigationManager.NavigateTo($"/loan/action?hid={expro.Value.ToString()}", false);
                }
            }
        }

        /// <summary>
        /// Registered through EventCallback.Factory with this as the receiver, so the component
        /// re-renders after the change and the grid receives the new PageSize.
        /// </summary>
        void RowsDropDownValueChanged(int newValue)
        {
            pageSize = newValue;
        }

        protected async Task PrintGrid()
        {
            await JSRuntime.InvokeVoidAsync("print"); // no text returned
        }

        /// <summary>
        /// Sequence numbers are fixed constants per source position so that Blazor's diff can match
        /// frames between renders. When Display is false the whole grid subtree is skipped, leaving
        /// only the wrapper div and the print styles.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "report-grid");
            if (Display)
            {
                builder.AddMarkupContent(2, "<h3 style=\"color: var(--font-color-2);\">Custom Report</h3>\r\n        ");
                builder.OpenElement(3, "div");
                builder.AddAttribute(4, "class", "row");
                builder.OpenElement(5, "div");
                builder.AddAttribute(6, "class", "col");
                builder.OpenElement(7, "div");
                builder.AddAttribute(8, "class", "component");
                builder.OpenComponent<TelerikGrid<object>>(9);
                builder.AddAttribute(10, "Data", GridData);
                builder.AddAttribute(11, "Pageable", true);
                builder.AddAttribute(12, "FilterMode", GridFilterMode.FilterMenu);
                builder.AddAttribute(13, "EditMode", GridEditMode.Inline);
                builder.AddAttribute(14, "Sortable", true);
                builder.AddAttribute(15, "PageSize", pageSize);
                builder.AddAttribute(16, "GridToolBarTemplate", (RenderFragment)BuildToolBar);
                builder.AddAttribute(17, "GridExport", (RenderFragment)BuildExport);
                builder.AddAttribute(18, "GridColumns", (RenderFragment)BuildColumns);
                builder.CloseComponent();
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                builder.OpenElement(19, "div");
                builder.AddAttribute(20, "style", "color: var(--font-color-2);");
                // The warning appears only for strictly more than 1000 rows; exactly 1000 rows
                // shows nothing.
                if (GridData.Count > 1000)
                {
                    builder.AddMarkupContent(21, WarningMarkup);
                }
                builder.CloseElement();
            }
            builder.AddMarkupContent(22, PrintStyleMarkup);
            builder.CloseElement();
        }

        /// <summary>
        /// ExcelExport is a built-in grid command that runs the export configured by BuildExport,
        /// while the Print button is routed to PrintGrid through OnClick.
        /// </summary>
        private void BuildToolBar(RenderTreeBuilder builder)
        {
            builder.OpenComponent<GridCommandButton>(0);
            builder.AddAttribute(1, "Command", "ExcelExport");
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(content => content.AddContent(0, "Export to Excel")));
            builder.CloseComponent();
            builder.AddMarkupContent(3, "\r\n                            ");
            builder.OpenComponent<GridCommandButton>(4);
            builder.AddAttribute(5, "Command", "Print");
            builder.AddAttribute(6, "OnClick", EventCallback.Factory.Create<GridCommandEventArgs>(this, PrintGrid));
            builder.AddAttribute(7, "Icon", FontIcon.Print);
            builder.AddAttribute(8, "ChildContent", (RenderFragment)(content => content.AddContent(0, "Print")));
            builder.CloseComponent();
            builder.AddMarkupContent(9, "\r\n                            ");
            // The drop-down binds one way with Value plus ValueChanged, so pageSize changes only
            // through RowsDropDownValueChanged.
            builder.OpenComponent<TelerikDropDownList<int, int>>(10);
            builder.AddAttribute(11, "Data", pageSizeOptions);
            builder.AddAttribute(12, "Value", pageSize);
            builder.AddAttribute(13, "Width", "100px");
            builder.AddAttribute(14, "ValueChanged", EventCallback.Factory.Create<int>(this, RowsDropDownValueChanged));
            builder.CloseComponent();
        }

        private void BuildExport(RenderTreeBuilder builder)
        {
            builder.OpenComponent<GridExcelExport>(0);
            builder.AddAttribute(1, "FileName", "telerik-grid-export");
            // AllPages exports every row in GridData, not just the current page.
            builder.AddAttribute(2, "AllPages", true);
            builder.CloseComponent();
        }

        /// <summary>
        /// Inside the loop each column reuses sequence numbers 0 to 4, which Blazor accepts because
        /// loop-generated frames are matched in order. The command column follows, starting at 5.
        /// </summary>
        private void BuildColumns(RenderTreeBuilder builder)
        {
            foreach (var column in gridColumns)
            {
                builder.OpenComponent<GridColumn>(0);
                builder.AddAttribute(1, "Field", column.Field);
                builder.AddAttribute(2, "Title", column.Title);
                builder.AddAttribute(3, "FieldType", typeof(string));
                builder.AddAttribute(4, "Width", column.Width);
                builder.CloseComponent();
            }
            builder.OpenComponent<GridCommandColumn>(5);
            builder.AddAttribute(6, "Width", "120px");
            // RenderFragment<object> hands each row to BuildLinkButtons, so the buttons shown can
            // differ from row to row.
            builder.AddAttribute(7, "ChildContent", (RenderFragment<object>)(dataItem => content => BuildLinkButtons(content, dataItem)));
            builder.CloseComponent();
        }

        /// <summary>
        /// Adds a customer button when the row holds hnd_customer_id and a loan button when it
        /// holds hnd_loan_id, skipping either one when its value equals the empty string. A null
        /// value is not equal to "" and still gets a button. Regions isolate the sequence numbers
        /// used by AddLinkButton, so the two buttons' frames do not collide.
        /// </summary>
        private void BuildLinkButtons(RenderTreeBuilder builder, object dataItem)
        {
            foreach (var field in (ExpandoObject)dataItem)
            {
                if (field.Key == "hnd_customer_id" && !Equals(field.Value, ""))
                {
                    builder.OpenRegion(0);
                    AddLinkButton(builder, "CustomerLink", CustomerOnClickHandler, "<span class=\"k-icon k-i-user\" tooltip=\"View customer profile\"></span>");
                    builder.CloseRegion();
                }
                if (field.Key == "hnd_loan_id" && !Equals(field.Value, ""))
                {
                    builder.OpenRegion(1);
                    AddLinkButton(builder, "LoanLink", LoanOnClickHandler, "<span class=\"k-icon k-i-toggle-full-screen-mode\" tooltip=\"View loan history\"></span>");
                    builder.CloseRegion();
                }
            }
        }

        /// <summary>
        /// ShowInEdit false hides the button while the row is in inline edit mode. The handler is
        /// wrapped with this as the receiver, so a click re-renders this component.
        /// </summary>
        private void AddLinkButton(RenderTreeBuilder builder, string command, Action<GridCommandEventArgs> handler, string iconMarkup)
        {
            builder.OpenComponent<GridCommandButton>(0);
            builder.AddAttribute(1, "Command", command);
            builder.AddAttribute(2, "ShowInEdit", false);
            builder.AddAttribute(3, "OnClick", EventCallback.Factory.Create(this, handler));
            builder.AddAttribute(4, "ChildContent", (RenderFragment)(content => content.AddMarkupContent(0, iconMarkup)));
            builder.CloseComponent();
        }
    }
}
