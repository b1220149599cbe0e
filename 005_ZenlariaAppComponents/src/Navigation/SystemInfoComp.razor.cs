/*
 * Renders a "System" link and a Telerik tooltip that opens on click under any anchor inside an
 * element with class quick-actions. When the tooltip opens, RenderTooltip reads the clicked
 * anchor's data attributes. It draws content only for the anchor whose data-id is "2", the value
 * this component puts on its own link. The content is the user's company name cut to 30
 * characters, the logged-on name and the store business date. It also adds empty spans with fixed
 * ids, which this class never fills. User must be set, with a non-null CompanyName, before the
 * tooltip opens.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Telerik.Blazor;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.Shared.Api.Models.User;

namespace Zenlaria.App.Components.Navigation;

public class SystemInfoComp : ComponentBase
{ 
    [Inject]
    private IStringLocalizer<Lang> lang { get; set; }

    [Inject]
    private IJSRuntime js { get; set; }

    [Parameter]
    public User User 
    { 
        get; 
        set; 
    }

    /// <summary>
    /// Sequence numbers 0 to 37 are fixed literals shared with RenderTooltip. The render tree diff
    /// relies on each source position keeping its number, so new elements need new unused literals.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "a");
        // This marker lets RenderTooltip tell this link apart from other anchors the tooltip
        // selector also matches.
        builder.AddAttribute(1, "data-id", "2");
        builder.AddMarkupContent(2, "<span class=\"k-icon k-i-info\" style=\"font-size: large;\"></span>\r\n    ");
        builder.OpenElement(3, "span");
        builder.AddAttribute(4, "style", "font-size: 14px;");
        builder.AddContent(5, lang["System"].Value);
        builder.CloseElement();
        builder.CloseElement();
        builder.AddMarkupContent(6, "\r\n\r\n");
        // Telerik popups such as the tooltip must be placed inside a TelerikRootComponent, so the
        // tooltip is built as the root's child content.
        builder.OpenComponent<TelerikRootComponent>(7);
        builder.AddAttribute(8, "ChildContent", (RenderFragment)(rootBuilder =>
        {
            rootBuilder.OpenComponent<TelerikTooltip>(9);
            rootBuilder.AddAttribute(10, "TargetSelector", ".quick-actions a");
            rootBuilder.AddAttribute(11, "Class", "white-arrow");
            rootBuilder.AddAttribute(12, "Width", "fit-content");
            rootBuilder.AddAttribute(13, "ShowOn", TooltipShowEvent.Click);
            rootBuilder.AddAttribute(14, "Position", TooltipPosition.Bottom);
            // The template runs each time the tooltip opens and hands the Telerik context to
            // RenderTooltip.
            rootBuilder.AddAttribute(15, "Template", (RenderFragment<TooltipTemplateContext>)(context => tooltipBuilder => RenderTooltip(tooltipBuilder, context)));
            rootBuilder.CloseComponent();
        }));
        builder.CloseComponent();
    }

    private void RenderTooltip(RenderTreeBuilder builder, TooltipTemplateContext context)
    {
        Dictionary<string, string> dataAttributes = context.DataAttributes;
        // Telerik gives the target's data attributes without the "data-" prefix, so the key is
        // "id". If the key is missing, id stays null and the check below returns.
        dataAttributes.TryGetValue("id", out string? id);
        // For a target whose data-id is anything other than "2", nothing is added, so the tooltip
        // opens empty.
        if (id != "2")
        {
            return;
        }

        builder.OpenElement(16, "div");
        builder.AddAttribute(17, "class", "row system-info-row");
        builder.AddAttribute(18, "style", "width: 18rem;");
        builder.OpenElement(19, "div");
        builder.AddAttribute(20, "class", "col");
        string companyName = "";
        // A name longer than 30 characters keeps its first 30 characters and gains "...". A
        // 35-character name shows as 33 characters, while a 30-character name shows unchanged.
        if (User.CompanyName.Length > 30)
        {
            companyName = $"{User.CompanyName.Substring(0, 30)}...";
        }
        else
        {
            companyName = User.CompanyName;
        }
        builder.OpenElement(21, "span");
        builder.AddAttribute(22, "class", "company fw-bold");
        builder.AddContent(23, companyName);
        builder.CloseElement();
        builder.AddMarkupContent(24, "<br>\r\n                            ");
        builder.OpenElement(25, "span");
        builder.AddAttribute(26, "class", "status");
        builder.AddContent(27, "Logged on as: ");
        builder.AddContent(28, User.Fullname);
        builder.CloseElement();
        builder.AddMarkupContent(29, "<br>\r\n                            ");
        builder.OpenElement(30, "span");
        builder.AddAttribute(31, "class", "status");
        builder.AddContent(32, "Business Date: ");
        // When StoreBusinessDate is null, the conditional call yields null and only the "Business
        // Date: " label appears.
        builder.AddContent(33, User.StoreBusinessDate?.ToShortDateString());
        builder.CloseElement();
        builder.AddMarkupContent(34, "<br>\r\n                            ");
        // Static markup with ids MyClock and sysclock. This component writes no time into them.
        builder.AddMarkupContent(35, "<span class=\"status\">System Date: </span><span class=\"status\" id=\"MyClock\"></span>\r\n                            <span id=\"sysclock\"></span>");
        builder.CloseElement();
        builder.CloseElement();
        builder.AddMarkupContent(36, "\r\n                    ");
        builder.AddMarkupContent(37, "<div class=\"row system-info-row\"><div class=\"col\"><span id=\"lblStore\"></span></div></div>");
    }
}
