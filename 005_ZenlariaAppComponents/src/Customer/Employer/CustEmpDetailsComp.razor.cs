/*
 * Renders a customer's employers as a ten-column CSS grid, building the render tree by hand.
 * BuildRenderTree first writes a header row of localized titles, then calls BuildEmployerRow once
 * for each entry in Employers. Every cell goes through OpenCell or AddTextCell, which use
 * ColumnStyle to place it in its numbered grid column. CustEmpComp must be set before any row is
 * built, because each row reads its HighlightDefaultPrimary flag. Dates use the current culture's
 * short format, and null values produce empty cells.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.Lms.Api.Enumeration.Customer;

namespace Zenlaria.App.Components.Customer.Employer;

public class CustEmpDetailsComp : ComponentBase
{
    /// <summary>
    /// Must equal the number of HeaderKeys entries, the count of 1fr tracks in GridColumns and the
    /// last column index used in BuildEmployerRow. ColumnStyle compares against it to leave the
    /// right border off the final column.
    /// </summary>
    private const int ColumnCount = 10;
    private const string GridColumns = "1fr 1fr 1fr 1fr 1fr 1fr 1fr 1fr 1fr 1fr";

    /// <summary>
    /// Localization keys listed in column order: the key at index i is rendered in grid column i +
    /// 1.
    /// </summary>
    private static readonly string[] HeaderKeys =
    {
        "customer_emp_name",
        "customer_emp_location",
        "customer_emp_dates",
        "customer_emp_pay_amt",
        "customer_emp_pay_freq",
        "customer_emp_last_pay_date",
        "customer_emp_next_pay_date",
        "customer_emp_last_paystub",
        "customer_emp_primary",
        "customer_emp_status"
    };

    // Income sources that are not tied to a work location.
    private static readonly IncomeType[] IncomeTypesWithoutLocation =
    {
        IncomeType.SocialSecurity,
        IncomeType.RetiredOrPension,
        IncomeType.Disability,
        IncomeType.Other,
        IncomeType.EmploymentInsurance,
        IncomeType.AlimonyOrChildSupport
    };

    [Parameter] public List<Shared.Api.Models.Customer.EmployerDetail> Employers { get; set; }
    [Parameter] public Shared.Api.Models.Customer.EmployerDetail ActiveEmployer { get; set; }
    /// <summary>
    /// Read for HighlightDefaultPrimary while each row is built, so it must not be null when
    /// Employers has entries.
    /// </summary>
    [Parameter] public CustEmpComp CustEmpComp { get; set; }
    [Inject] private IStringLocalizer<Lang> Lang { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Sequence numbers mark positions in code, not individual elements. The header loop
        // therefore reuses 7 to 10 on every pass, and the helpers reuse 50 to 53 for every cell.
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "style", "width:100%;");
        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", "component");

        builder.OpenElement(4, "div");
        builder.AddAttribute(5, "class", "component-title-details");
        builder.AddAttribute(6, "style", $"display: grid; grid-template-columns: {GridColumns}; background-color: var(--color-1); color: white; font-size: 12px;");
        for (var i = 0; i < HeaderKeys.Length; i++)
        {
            builder.OpenElement(7, "div");
            builder.AddAttribute(8, "style", ColumnStyle(i + 1));
            builder.OpenElement(9, "span");
            builder.AddContent(10, Lang[HeaderKeys[i]].Value);
            builder.CloseElement();
            builder.CloseElement();
        }
        builder.CloseElement();

        // A null list and an empty list both render the header row alone.
        if (Employers != null)
        {
            foreach (var employer in Employers)
            {
                BuildEmployerRow(builder, employer);
            }
        }

        builder.CloseElement();
        builder.CloseElement();
    }

    private void BuildEmployerRow(RenderTreeBuilder builder, Shared.Api.Models.Customer.EmployerDetail employer)
    {
        // A row is highlighted only when the employer is the default primary and the parent
        // component has highlighting switched on.
        var highlight = employer.IsDefaultPrimary && CustEmpComp.HighlightDefaultPrimary;

        if (highlight)
        {
            // This banner spans one column and has no bottom border, while the employer row below
            // has no top border. Together they appear as one yellow block.
            builder.OpenElement(20, "div");
            builder.AddAttribute(21, "class", "component-item-details");
            builder.AddAttribute(22, "style", "font-size:11px; display:grid; grid-template-columns: 1fr; padding: .25rem 0.25rem; background-color: #ffa; text-align: center; color: #333333;border-width: 1px 1px 0px 1px;");
            builder.OpenElement(23, "strong");
            builder.AddContent(24, Lang["customer_emp_auto_primary_tooltip"].Value);
            builder.CloseElement();
            builder.CloseElement();
        }

        builder.OpenElement(25, "div");
        builder.AddAttribute(26, "class", "component-item-details");
        builder.AddAttribute(27, "style", $"font-size:11px; display:grid; grid-template-columns: {GridColumns}; padding: .25rem 0.5rem; "
            + (highlight ? " background-color: #ffa; color: #333333;border-width: 0px 1px 1px 1px;" : ""));

        AddTextCell(builder, 1, employer.Name);

        OpenCell(builder, 2);
        // Income that is not tied to a work location shows N/A in place of the city and
        // abbreviation.
        if (IncomeTypesWithoutLocation.Contains(employer.Type))
        {
            builder.AddMarkupContent(30, "<span>N/A</span>");
        }
        else
        {
            builder.OpenElement(31, "span");
            builder.AddContent(32, employer.City);
            builder.AddContent(33, ", ");
            builder.AddContent(34, employer.Abbrev);
            builder.CloseElement();
        }
        builder.CloseElement();

        OpenCell(builder, 3);
        builder.OpenElement(35, "span");
        builder.AddContent(36, ShortDate(employer.DateEmployed));
        builder.CloseElement();
        // The dash appears only after a start date. A start date with no end date gives the start,
        // then " - ", then the localized present text. With no start date, only the end date or
        // the present text is shown.
        var separator = employer.DateEmployed.HasValue ? " - " : "";
        if (employer.DateEmployedEnd.HasValue)
        {
            builder.OpenElement(37, "span");
            builder.AddContent(38, separator + ShortDate(employer.DateEmployedEnd));
            builder.CloseElement();
        }
        else
        {
            builder.OpenElement(39, "span");
            builder.AddContent(40, separator + Lang["customer_emp_present"].Value);
            builder.CloseElement();
        }
        builder.CloseElement();

        // The "c" format uses the current culture's currency style. A null amount gives null and
        // therefore an empty cell.
        AddTextCell(builder, 4, employer.PayAmount?.ToString("c"));
        AddTextCell(builder, 5, employer.PayFreqName);
        AddTextCell(builder, 6, ShortDate(employer.PrevPayDate));
        AddTextCell(builder, 7, ShortDate(employer.NextPayDate));
        AddTextCell(builder, 8, ShortDate(employer.LastPayStubDate));
        AddTextCell(builder, 9, Lang[employer.IsPrimary ? "generic_yes_capitalized" : "generic_no_capitalized"].Value);
        // Convert.ToBoolean turns a null IsActive into false, so that row shows as inactive.
        AddTextCell(builder, 10, Lang[Convert.ToBoolean(employer.IsActive) ? "customer_emp_active" : "customer_emp_inactive"].Value);

        builder.CloseElement();
    }

    /// <summary>
    /// The cell div is left open. The caller adds content and then closes it, as AddTextCell and
    /// the location and dates cells do.
    /// </summary>
    private static void OpenCell(RenderTreeBuilder builder, int column)
    {
        builder.OpenElement(50, "div");
        builder.AddAttribute(51, "style", ColumnStyle(column));
    }

    private static void AddTextCell(RenderTreeBuilder builder, int column, string text)
    {
        OpenCell(builder, column);
        builder.OpenElement(52, "span");
        builder.AddContent(53, text);
        builder.CloseElement();
        builder.CloseElement();
    }

    /// <summary>
    /// For example, column 10 gets padding only, while columns 1 to 9 also get the accent divider
    /// on their right.
    /// </summary>
    private static string ColumnStyle(int column)
    {
        return column == ColumnCount
            ? $"grid-column: {column}; padding: 0 .2rem;"
            : $"grid-column: {column}; border-right: 1px solid var(--accent-4); padding: 0 .2rem;";
    }

    private static string ShortDate(DateOnly? date)
    {
        // A null date gives null, which renders as an empty cell.
        return date?.ToShortDateString();
    }
}
