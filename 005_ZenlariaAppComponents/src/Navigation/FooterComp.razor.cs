/*
 * Renders a footer information panel from the User and SessionId parameters, building the markup
 * by hand in BuildRenderTree instead of from a template. Four rows are always emitted: company and
 * full name, localized user type and location, the store business date, and empty system-date
 * spans. A fifth row with the session id is added only when User.IsZenlariaUser is true. All rows
 * sit in an outer div and a centered inner div.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.Shared.Api.Models.User;

namespace Zenlaria.App.Components.Navigation;

public class FooterComp : ComponentBase
{
    [Parameter] public User User { get; set; }

    [Parameter] public string SessionId { get; set; }

    [Inject] private IStringLocalizer<Lang> Lang { get; set; }

    protected override async Task OnInitializedAsync()
    {
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // The shared style strings differ only by a right margin, which headerWithGap adds to
        // separate a header span from the text after it.
        const string whiteSmall = "color: white; font-size: .75rem;";
        const string headerWithGap = "color: white; font-size: .75rem; margin-right: .5rem;";

        // Blazor uses each sequence number to match this output with the previous render, so the
        // numbers are fixed per call site and never computed.
        builder.OpenElement(0, "div");
        builder.OpenElement(1, "div");
        builder.AddAttribute(2, "style", "margin: 0 auto; width: fit-content;");

        // Company and user name
        builder.OpenElement(3, "div");
        builder.AddAttribute(4, "class", "system-info-row");
        builder.OpenElement(5, "div");
        builder.AddAttribute(6, "style", "color: white; display: inline-block;");

        string companyName;
        // A null User or CompanyName makes the lifted comparison false and falls to the else
        // branch, so companyName becomes null and the span renders empty.
        if (User?.CompanyName?.Length > 30)
        {
            // A 35-character name becomes its first 30 characters plus "...", 33 characters in
            // all; a name of exactly 30 characters is shown unchanged.
            companyName = $"{User.CompanyName.Substring(0, 30)}...";
        }
        else
        {
            companyName = User?.CompanyName;
        }

        builder.OpenElement(7, "div");
        builder.AddAttribute(8, "style", "display: inline-block;");
        builder.OpenElement(9, "span");
        builder.AddAttribute(10, "class", "component-content-header");
        builder.AddAttribute(11, "style", headerWithGap);
        builder.AddContent(12, companyName);
        builder.CloseElement();
        builder.CloseElement();
        // These markup strings add only whitespace between the inline-block elements, which
        // affects the spacing between them as displayed.
        builder.AddMarkupContent(13, "\r\n\r\n                ");
        builder.OpenElement(14, "div");
        builder.AddAttribute(15, "style", "display: inline-block;");
        builder.OpenElement(16, "span");
        builder.AddAttribute(17, "style", whiteSmall);
        builder.AddContent(18, User.Fullname);
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.AddMarkupContent(19, "\r\n        ");

        // User type and location
        builder.OpenElement(20, "div");
        builder.AddAttribute(21, "class", "system-info-row");
        builder.OpenElement(22, "div");
        builder.AddAttribute(23, "style", "color: white;");
        builder.OpenElement(24, "span");
        builder.AddAttribute(25, "class", "component-content-header");
        builder.AddAttribute(26, "style", headerWithGap);
        // TypeName and Location are used as keys into the Lang resources rather than shown
        // directly.
        builder.AddContent(27, Lang[User.TypeName].Value);
        builder.CloseElement();
        builder.AddMarkupContent(28, "\r\n                ");
        builder.OpenElement(29, "span");
        builder.AddAttribute(30, "class", "company");
        builder.AddAttribute(31, "style", whiteSmall);
        builder.AddContent(32, Lang[User.Location].Value);
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.AddMarkupContent(33, "\r\n\r\n        ");

        // Business date
        builder.OpenElement(34, "div");
        builder.AddAttribute(35, "class", "system-info-row");
        builder.OpenElement(36, "div");
        builder.AddAttribute(37, "style", "display: inline-block;");
        builder.OpenElement(38, "span");
        builder.AddAttribute(39, "class", "component-content-header");
        builder.AddAttribute(40, "style", whiteSmall);
        builder.AddContent(41, Lang["Business Date"].Value);
        builder.AddContent(42, ": ");
        builder.CloseElement();
        builder.AddMarkupContent(43, "\r\n                ");
        builder.OpenElement(44, "span");
        builder.AddAttribute(45, "style", "font-size: .75rem;");
        // A null StoreBusinessDate makes the whole expression null, leaving the value span empty;
        // otherwise the date is formatted with the current culture's short date pattern.
        builder.AddContent(46, User.StoreBusinessDate?.ToShortDateString());
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.AddMarkupContent(47, "\r\n        ");

        // System date, filled in by the page's clock script
        builder.OpenElement(48, "div");
        builder.AddAttribute(49, "class", "system-info-row");
        builder.OpenElement(50, "div");
        builder.AddAttribute(51, "style", "display: inline-block;");
        builder.OpenElement(52, "span");
        builder.AddAttribute(53, "class", "component-content-header");
        builder.AddAttribute(54, "style", "color: white; text-align: left; font-size: .75rem;");
        builder.AddContent(55, Lang["System Date"].Value);
        builder.AddContent(56, ": ");
        builder.CloseElement();
        // The ids MyClock and sysclock are how the script finds these spans, so renaming them
        // would leave the clock blank.
        builder.AddMarkupContent(57,
            "\r\n                <span class=\"status\" id=\"MyClock\" style=\"font-size: .75rem;\"></span>" +
            "\r\n                <span id=\"sysclock\" style=\"font-size: .75rem;\"></span>");
        builder.CloseElement();
        builder.CloseElement();

        // Session id, only for internal users
        if (User.IsZenlariaUser)
        {
            // This block reuses its own sequence numbers on every render and is simply absent when
            // the condition is false.
            builder.OpenElement(58, "div");
            builder.AddAttribute(59, "class", "system-info-row");
            builder.OpenElement(60, "div");
            builder.AddAttribute(61, "style", "color: white;");
            // Unlike the other labels, "Session ID" is literal text and is not passed through
            // Lang.
            builder.AddMarkupContent(62,
                "<span class=\"component-content-header\" style=\"color: white; font-size: .75rem;\">Session ID: </span>\r\n                    ");
            builder.OpenElement(63, "span");
            builder.AddAttribute(64, "class", "company");
            builder.AddAttribute(65, "style", whiteSmall);
            // SessionId is added as text content, so Blazor HTML-encodes it.
            builder.AddContent(66, SessionId);
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }

        // These two closes match the outer div and the centered div opened at the top, after the
        // optional session row.
        builder.CloseElement();
        builder.CloseElement();
    }
}
