/*
 * Renders the customer's bank accounts as a hand-built grid with RenderTreeBuilder. A header row
 * of eight localized titles is followed by one eight-cell row per entry in Banks. The account
 * number cell is a CustBankCompAccountNumberView that receives AllowUnmasking; every other cell
 * goes through AddCell. A null Banks renders the header alone.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.Shared.Api.Models.Customer;

namespace Zenlaria.App.Components.Customer.Bank;

/// <summary>
/// The bank account details dialog: every bank of the customer in one row, the account number
/// masked through CustBankCompAccountNumberView (unmasked on demand when AllowUnmasking).
/// </summary>
public class CustBankDetailsComp : ComponentBase
{
    [Parameter] public List<CustomerBankDetail>? Banks { get; set; }
    [Parameter] public bool AllowUnmasking { get; set; }

    [Inject] IStringLocalizer<Lang> Lang { get; set; } = null!;

    /// <summary>
    /// The header and every row share these eight equal columns. Adding a column means raising the
    /// count here and adding both a title and a cell, or the cells wrap onto the next line.
    /// </summary>
    const string GridStyle = "display: grid; grid-template-columns: repeat(8, 1fr);";

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "component");

        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", "component-title-details");
        builder.AddAttribute(4, "style", GridStyle + " background-color: var(--color-1); color: white; font-size: 12px;");
        // The title order must match the order of the cells written per bank below.
        foreach (var title in new[] { "customer_bank_bank_name", "customer_bank_type", "customer_bank_routing_number", "customer_bank_account_number",
            "customer_bank_account_open_date", "customer_bank_last_statement", "customer_bank_direct_deposit", "customer_bank_primary_account" })
        {
            // Every title uses sequence 5 from inside the loop. AddCell opens a region per cell,
            // which keeps the inner frames distinct for diffing.
            AddCell(builder, 5, Lang[title]);
        }
        builder.CloseElement();

        // A null list is treated as empty, so no data rows are rendered.
        foreach (var bank in Banks ?? [])
        {
            builder.OpenElement(6, "div");
            builder.AddAttribute(7, "class", "component-item-details");
            builder.AddAttribute(8, "style", GridStyle + " font-size: 11px;");
            AddCell(builder, 9, bank.Name);
            AddCell(builder, 10, bank.TypeName);
            AddCell(builder, 11, bank.RoutingNumber);
            // Wrapped in its own div so the component fills exactly one grid column like the text
            // cells.
            builder.OpenElement(12, "div");
            builder.OpenComponent<CustBankCompAccountNumberView>(13);
            // A null account number is passed as an empty string, since the view receives a
            // non-null value.
            builder.AddComponentParameter(14, "AccountNumber", bank.AccountNumber ?? string.Empty);
            builder.AddComponentParameter(15, "AllowUnmasking", AllowUnmasking);
            builder.CloseComponent();
            builder.CloseElement();
            // A missing date yields null content, which leaves the cell empty but keeps the
            // column.
            AddCell(builder, 16, bank.AccountOpenDate?.ToShortDateString());
            AddCell(builder, 17, bank.PrevStmtDate?.ToShortDateString());
            // Only true shows Yes; both false and null show No.
            AddCell(builder, 18, bank.IsDirectDeposit == true ? Lang["generic_yes_capitalized"] : Lang["generic_no_capitalized"]);
            AddCell(builder, 19, bank.IsPrimary == true ? Lang["generic_yes_capitalized"] : Lang["generic_no_capitalized"]);
            builder.CloseElement();
        }
        builder.CloseElement();
    }

    /// <summary>
    /// The region gives each call its own sequence space, so the inner numbers 0–2 can be reused by
    /// every cell.
    /// </summary>
    static void AddCell(RenderTreeBuilder builder, int sequence, string? text)
    {
        builder.OpenRegion(sequence);
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "style", "padding: 0 .2rem;");
        builder.AddContent(2, text);
        builder.CloseElement();
        builder.CloseRegion();
    }
}
