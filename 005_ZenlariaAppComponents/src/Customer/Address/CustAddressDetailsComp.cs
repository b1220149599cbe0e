/*
 * Renders a customer's addresses as a nine-column grid: a header row of localized titles, then one
 * row per address. BuildRenderTree opens the wrapper div and hands every row to AddRow, which
 * wraps it in its own render region. Dates show as month/year, and the primary and bad flags as
 * localized yes or no.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.Shared.Api.Models.Customer;
using Zenlaria.Shared.Api.Models.User;

namespace Zenlaria.App.Components.Customer.Address;

/// <summary>
/// The address details dialog: every address of the customer in one row, built by hand like the
/// other details views (header row of titles, then one row per item).
/// </summary>
public class CustAddressDetailsComp : ComponentBase
{
    [Parameter] public User? User { get; set; }
    [Parameter] public List<CustomerAddressDetail>? Addresses { get; set; }

    [Inject] IStringLocalizer<Lang> Lang { get; set; } = null!;

    /// <summary>
    /// Nine columns match the nine cells each AddRow call passes; with more cells, the extra ones
    /// wrap onto another grid line.
    /// </summary>
    const string GridStyle = "display: grid; grid-template-columns: repeat(9, 1fr);";

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "component");
        AddRow(builder, 2, "component-title-details", GridStyle + " background-color: var(--color-1); color: white; font-size: 12px;",
            Lang["customer_address_address"], Lang["customer_address_suite"], Lang["customer_address_city"], Lang["customer_address_state"],
            Lang["customer_address_county"], Lang["customer_address_start_date"], Lang["customer_address_end_date"],
            Lang["customer_address_primary"], Lang["customer_address_bad"]);

        // A null Addresses list renders only the header row.
        foreach (var address in Addresses ?? [])
        {
            // Every address row reuses sequence 3, which is usual for loop content; a start date
            // in March 2024 shows as "03/24".
            AddRow(builder, 3, "component-item-details", GridStyle + " font-size: 11px;",
                address.Address1, address.Address2, address.City, address.Abbrev, address.County,
                address.StartDate?.ToString("MM/yy"), address.EndDate?.ToString("MM/yy"),
                address.IsPrimary ? Lang["generic_yes_capitalized"] : Lang["generic_no_capitalized"],
                address.IsBad ? Lang["generic_yes_capitalized"] : Lang["generic_no_capitalized"]);
        }
        builder.CloseElement();
    }

    /// <summary>
    /// The region gives each row its own sequence space, so every row numbers its cells from zero.
    /// </summary>
    static void AddRow(RenderTreeBuilder builder, int sequence, string cssClass, string style, params object?[] cells)
    {
        builder.OpenRegion(sequence);
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", cssClass);
        builder.AddAttribute(2, "style", style);
        foreach (var cell in cells)
        {
            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "style", "padding: 0 .2rem;");
            // A null cell, such as a missing end date, adds no text and leaves an empty padded
            // cell.
            builder.AddContent(5, cell?.ToString());
            builder.CloseElement();
        }
        builder.CloseElement();
        builder.CloseRegion();
    }
}
