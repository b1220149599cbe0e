/*
 * Defines the code-behind for a Blazor message component. It takes a header, a sub-header, a
 * severity type and nested markup as parameters from its parent. The private Icon property turns
 * the severity into a Telerik SVG icon for the component's own markup.
 */
using Microsoft.AspNetCore.Components;
using Telerik.SvgIcons;
using Zenlaria.App.Components.Enumeration;

namespace Zenlaria.App.Components.Messaging;

public partial class Info : ComponentBase
{
    [Parameter]
    public string Header { get; set; } = string.Empty;

    [Parameter]
    public string SubHeader { get; set; } = string.Empty;

    [Parameter]
    public InfoType Type { get; set; }

    /// <summary>
    /// ChildContent holds whatever markup the parent nests inside the component tag.
    /// </summary>
    [Parameter]
    public RenderFragment ChildContent { get; set; }

    /// <summary>
    /// Because Icon is private, only this component's markup can read it, and it is recomputed on
    /// every render from the current Type.
    /// </summary>
    private ISvgIcon Icon
    {
        get
        {
            switch (Type)
            {
                case InfoType.Information:
                    return SvgIcon.WarningCircle;
                case InfoType.Warning:
                    return SvgIcon.WarningTriangle;
                case InfoType.Error:
                    return SvgIcon.Hand;
                // Any InfoType value not listed above falls back to the same circle icon as
                // Information.
                default:
                    return SvgIcon.WarningCircle;
            }
        }
    }
}
