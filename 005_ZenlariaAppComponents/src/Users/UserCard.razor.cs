/*
 * Renders one user as a clickable card with three parts: an abbreviation block, a details column
 * with full name, user type and role name, and an optional indicator icon at the end. Clicks
 * anywhere on the card go to the parent's OnClick callback. The background colour is written into
 * an inline style.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Telerik.Blazor.Components;
using Telerik.FontIcons;
using Zenlaria.Shared.Api.Models.Administration;

namespace Zenlaria.App.Components.Users;

public class UserCard : ComponentBase
{
    #region Input Parameters

    [Parameter]
    public UserSearchUser User { get; set; } = default!;

    [Parameter]
    public string BackgroundColor { get; set; } = "white";

    [Parameter]
    public FontIcon? IndicatorIcon { get; set; }

    private bool hasIndicatorIcon => IndicatorIcon.HasValue;

    [Parameter]
    public EventCallback OnClick { get; set; }

    #endregion

    #region Actions

    private async Task HandleClick()
    {
        await OnClick.InvokeAsync();
    }

    #endregion

    #region Rendering

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "user-card");
        // Created with this component as receiver, so Blazor re-renders the card after the
        // parent's OnClick handler finishes.
        builder.AddAttribute(2, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, HandleClick));
        // The value is inserted into the style text as given, so any CSS colour form works, such
        // as "white" or "#f0f0f0".
        builder.AddAttribute(3, "style", $"background-color: {BackgroundColor}");

        builder.OpenElement(4, "div");
        builder.AddAttribute(5, "class", "abbrev");
        builder.AddContent(6, User.GetAbbreviation());
        builder.CloseElement();

        builder.OpenElement(7, "div");
        builder.AddAttribute(8, "class", "details");

        builder.OpenElement(9, "div");
        builder.AddAttribute(10, "class", "name");
        builder.AddContent(11, User.FullName);
        builder.CloseElement();

        builder.OpenElement(12, "div");
        builder.AddAttribute(13, "class", "detail");
        builder.AddContent(14, User.UserType);
        builder.CloseElement();

        builder.OpenElement(15, "div");
        builder.AddAttribute(16, "class", "detail");
        builder.AddContent(17, User.RoleName);
        builder.CloseElement();

        builder.CloseElement();

        // The indicator block is emitted only when an icon is set. Its sequence numbers 18 to 21
        // stay fixed inside the branch, so the renderer can match the block between renders
        // whether or not it is shown.
        if (hasIndicatorIcon)
        {
            builder.OpenElement(18, "div");
            builder.AddAttribute(19, "class", "indicator");
            builder.OpenComponent<TelerikFontIcon>(20);
            builder.AddComponentParameter(21, "Icon", IndicatorIcon);
            builder.CloseComponent();
            builder.CloseElement();
        }

        builder.CloseElement();
    }

    #endregion
}
