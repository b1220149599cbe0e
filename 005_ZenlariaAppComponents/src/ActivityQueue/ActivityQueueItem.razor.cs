/*
 * Renders one activity queue entry as a card: a coloured tag column, a header, a list of details
 * and assignment slots, and the entry's action buttons. BuildRenderTree wraps the content in a
 * LayoutView and passes RenderItem as its child content. RenderItem opens three nested divs, calls
 * RenderTags, RenderHeader, RenderDetailsAndSlots and RenderActions in that order, and then closes
 * the divs. The only mutable state is isCollapsed, which starts true and is flipped by the
 * expander button. The details list, the toggle icon and the choice of action layout all read it
 * again on each render.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using Telerik.Blazor;
using Telerik.Blazor.Components;
using Telerik.FontIcons;
using Zenlaria.App.Components.Actions;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Shared.Api.Models.ActivityQueue;

namespace Zenlaria.App.Components.ActivityQueue;

public class ActivityQueueItemUI : ComponentBase
{
    /// <summary>
    /// The number of details shown while the item is collapsed
    /// </summary>
    private const int DetailCollapsedMax = 4;

    /// <summary>
    /// The scope attribute that ties the rendered elements to the component's isolated styles
    /// </summary>
    private const string CssScope = "b-s2un5ta7ke";

    /// <summary>
    /// Every render and every computed property reads Item and its Details, ActionItems, Tags and
    /// Slots collections without a null check, so all of them must be set before the first render.
    /// </summary>
    [Parameter]
    public ActivityQueueItem Item { get; set; }

    [Inject]
    private IStringLocalizer<Lang> Lang { get; set; }

    //#region Collapsed Properties / Methods

    private bool isCollapsed { get; set; } = true;


    /// <summary>
    /// If the item can be expanded to show more info (at least more than one action)
    /// </summary>
    private bool expandAllowed => Item.Details.Count > DetailCollapsedMax || Item.ActionItems.Length > 1;

    /// <summary>
    /// The font icon to use for expanding/collapsing activity item details
    /// </summary>
    private FontIcon toggleIcon => isCollapsed ? FontIcon.ChevronRight : FontIcon.ChevronDown;

    /// <summary>
    /// The details to show when minimized
    /// </summary>
    private IEnumerable<KeyValuePair<string, ActivityDetailValue>> details
    {
        // When collapsed, only the first DetailCollapsedMax entries are shown, in enumeration
        // order. For example, 6 details give the first 4, and 3 details give all 3. When expanded,
        // every entry is shown.
        get
        {
            if (isCollapsed)
            {
                // Take is lazy; the result is enumerated by RenderDetailsAndSlots in the same
                // render, so it reflects the collapse state at that moment.
                return Item.Details.Take(DetailCollapsedMax);
            }
            else
            {
                return Item.Details;
            }
        }
    }

    /// <summary>
    /// Flag for if there is a customer associated with this item
    /// </summary>
    private bool hasCustomer => !string.IsNullOrWhiteSpace(Item.CustomerName);

    /// <summary>
    /// The path to the customer, when applicable.
    /// </summary>
    private string customerUrl => $"customernew/{Item.CustomerId}";

    /// <summary>
    /// Shortcut to the first action for this activity queue item
    /// </summary>
    private ActivityQueueActionItem firstAction => Item.ActionItems.FirstOrDefault();

    /// <summary>
    /// The additional actions to show in an actions dropdown
    /// </summary>
    private IEnumerable<ActionButtonMenuItem> actionListItems => Item.ActionItems.Skip(1).Select((ActivityQueueActionItem action) => new ActionButtonMenuItem()
    {
        Text = action.Title,
        Icon = action.Icon,
        Arguments = action.Arguments
    });

    /// <summary>
    /// Runs through an EventCallback whose receiver is this component, so the component re-renders
    /// after the click and the new collapse state takes effect.
    /// </summary>
    private void ToggleCollapsed()
    {
        isCollapsed = !isCollapsed;
    }

    //#endregion

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Sequence numbers are fixed literals for each call site, so the render diff can match
        // frames between renders. They start at 0 here, and RenderItem continues from 3.
        builder.OpenComponent<LayoutView>(0);
        builder.AddComponentParameter(1, "Layout", typeof(ComponentBaseLayout));
        // RenderItem becomes the layout's ChildContent. The layout runs it when it renders its
        // body, not when this method runs.
        builder.AddAttribute(2, "ChildContent", (RenderFragment)RenderItem);
        builder.CloseComponent();
    }

    private void RenderItem(RenderTreeBuilder content)
    {
        content.OpenElement(3, "div");
        content.AddAttribute(4, "class", "activity-queue-item d-flex flex-row");
        // A value-less attribute named after the scope is what lets the component's isolated CSS
        // selectors match. Every element this component opens repeats it.
        content.AddAttribute(5, CssScope);

        RenderTags(content);
        content.AddMarkupContent(25, "\r\n\r\n        ");

        content.OpenElement(26, "div");
        content.AddAttribute(27, "class", "flex-fill");
        content.AddAttribute(28, CssScope);

        RenderHeader(content);
        content.AddMarkupContent(59, "\r\n\r\n            ");

        content.OpenElement(60, "div");
        content.AddAttribute(61, "class", "d-flex flex-row");
        content.AddAttribute(62, CssScope);

        RenderDetailsAndSlots(content);
        content.AddMarkupContent(92, "\r\n\r\n                ");
        RenderActions(content);

        // These close, in reverse order of opening, the inner flex row, the flex-fill column and
        // the outer item div. They must balance the three OpenElement calls above.
        content.CloseElement();
        content.CloseElement();
        content.CloseElement();
    }

    private void RenderTags(RenderTreeBuilder content)
    {
        content.OpenElement(6, "div");
        content.AddAttribute(7, "class", "activity-queue-item-tags flex-shrink-0 d-flex align-items-center flex-column");
        // CapColor is inserted directly into the inline style as the background colour of the tag
        // column.
        content.AddAttribute(8, "style", "background-color: " + Item.CapColor);
        content.AddAttribute(9, CssScope);

        // Each tag becomes a div whose title attribute shows the tag's tooltip on hover, with the
        // tag's icon inside.
        foreach (var tag in Item.Tags)
        {
            content.OpenElement(10, "div");
            content.AddAttribute(11, "title", tag.Tooltip);
            content.AddAttribute(12, "class", "activity-queue-item-tag");
            content.AddAttribute(13, CssScope);
            content.OpenComponent<TelerikFontIcon>(14);
            content.AddComponentParameter(15, "Icon", (FontIcon?)tag.Icon);
            content.AddComponentParameter(16, "Class", "reset-icon");
            content.CloseComponent();
            content.CloseElement();
        }

        // The expander appears only when there is something to reveal. With 3 details and 1 action
        // there is no button, so the item stays collapsed. With 5 details, or with 2 or more
        // actions, the button is shown.
        if (expandAllowed)
        {
            content.OpenComponent<TelerikButton>(17);
            // toggleIcon is re-evaluated on each render, so the chevron changes from right to down
            // after the first click.
            content.AddComponentParameter(18, "Icon", toggleIcon);
            content.AddComponentParameter(19, "FillMode", "flat");
            content.AddComponentParameter(20, "ThemeColor", "primary");
            content.AddComponentParameter(21, "ButtonType", ButtonType.Button);
            content.AddComponentParameter(22, "Size", "sm");
            content.AddComponentParameter(23, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, ToggleCollapsed));
            content.AddComponentParameter(24, "Class", "mt-auto w-100 activity-queue-item-expander");
            content.CloseComponent();
        }

        content.CloseElement();
    }

    private void RenderHeader(RenderTreeBuilder content)
    {
        content.OpenElement(29, "div");
        content.AddAttribute(30, "class", "activity-queue-item-header d-flex flex-row");
        content.AddAttribute(31, CssScope);

        content.OpenElement(32, "div");
        content.AddAttribute(33, "class", "flex-column activity-queue-item-header-item fw-bold");
        content.AddAttribute(34, CssScope);
        content.OpenComponent<TelerikFontIcon>(35);
        content.AddComponentParameter(36, "Icon", (FontIcon?)Item.TitleIcon);
        content.AddComponentParameter(37, "Class", "reset-icon");
        content.CloseComponent();
        content.AddContent(38, " ");
        content.OpenElement(39, "span");
        content.AddAttribute(40, CssScope);
        content.AddContent(41, Item.Title);
        content.CloseElement();
        content.CloseElement();

        // The customer block is skipped when CustomerName is null, empty or whitespace. The link
        // itself is built from CustomerId alone.
        if (hasCustomer)
        {
            content.OpenElement(42, "div");
            content.AddAttribute(43, "class", "activity-queue-item-header-item fw-bold");
            content.AddAttribute(44, CssScope);
            content.OpenComponent<TelerikFontIcon>(45);
            content.AddComponentParameter(46, "Icon", (FontIcon?)FontIcon.User);
            content.AddComponentParameter(47, "Class", "reset-icon");
            content.CloseComponent();
            content.AddContent(48, " ");
            content.OpenElement(49, "a");
            // customerUrl is relative, so the browser resolves it against the page's base URI.
            content.AddAttribute(50, "href", customerUrl);
            content.AddAttribute(51, CssScope);
            content.AddContent(52, Item.CustomerName);
            content.CloseElement();
            content.CloseElement();
        }

        // CreationDate is nullable; when it is present, it is written with its default string form
        // and pushed to the right by ms-auto.
        if (Item.CreationDate.HasValue)
        {
            content.OpenElement(53, "div");
            content.AddAttribute(54, "class", "activity-queue-item-header-item fw-bold ms-auto");
            content.AddAttribute(55, CssScope);
            content.OpenElement(56, "span");
            content.AddAttribute(57, CssScope);
            content.AddContent(58, Item.CreationDate);
            content.CloseElement();
            content.CloseElement();
        }

        content.CloseElement();
    }

    private void RenderDetailsAndSlots(RenderTreeBuilder content)
    {
        content.OpenElement(63, "div");
        content.AddAttribute(64, "class", "d-flex flex-column flex-grow-1");
        content.AddAttribute(65, CssScope);

        content.OpenElement(66, "div");
        content.AddAttribute(67, "class", "d-flex flex-wrap p-1");
        content.AddAttribute(68, CssScope);
        // The details property applies the collapse limit, so this loop renders either the
        // truncated list or the full list.
        foreach (var detail in details)
        {
            content.OpenElement(69, "div");
            content.AddAttribute(70, "class", "activity-queue-item-detail");
            content.AddAttribute(71, CssScope);
            content.OpenElement(72, "span");
            content.AddAttribute(73, "class", "activity-queue-item-detail-name");
            content.AddAttribute(74, CssScope);
            content.AddContent(75, detail.Key);
            content.CloseElement();
            content.AddMarkupContent(76, "\r\n                                ");
            content.OpenElement(77, "span");
            content.AddAttribute(78, "class", "activity-queue-item-detail-value");
            content.AddAttribute(79, CssScope);
            // The second span shows the Value property of the ActivityDetailValue, not the wrapper
            // object itself.
            content.AddContent(80, detail.Value.Value);
            content.CloseElement();
            content.CloseElement();
        }
        content.CloseElement();
        content.AddMarkupContent(81, "\r\n\r\n                    ");

        content.OpenElement(82, "div");
        content.AddAttribute(83, "class", "d-flex flex-wrap p-1 mt-auto");
        content.AddAttribute(84, CssScope);
        // Slots are always shown in full, whatever the collapse state. Each slot receives the
        // item's Topic and TopicItemId together with the slot.
        foreach (var slot in Item.Slots)
        {
            content.OpenElement(85, "div");
            content.AddAttribute(86, "class", "me-1");
            content.AddAttribute(87, CssScope);
            content.OpenComponent<AssignmentSlotItem>(88);
            content.AddComponentParameter(89, "AssignmentSlot", slot);
            content.AddComponentParameter(90, "Topic", Item.Topic);
            content.AddComponentParameter(91, "TopicItemId", Item.TopicItemId);
            content.CloseComponent();
            content.CloseElement();
        }
        content.CloseElement();

        content.CloseElement();
    }

    private void RenderActions(RenderTreeBuilder content)
    {
        content.OpenElement(93, "div");
        content.AddAttribute(94, "class", "flex-column activity-queue-item-actions flex-shrink-0");
        content.AddAttribute(95, CssScope);

        // When collapsed, a single action gets one full-width button. Several actions get a button
        // for the first one and a menu holding the rest. For example, with 3 actions the button
        // shows action 0 and the menu lists actions 1 and 2. With zero actions, neither collapsed
        // branch runs and the actions column stays empty. firstAction is read only in branches
        // where at least one action exists.
        if (isCollapsed && Item.ActionItems.Length == 1)
        {
            content.OpenElement(96, "div");
            content.AddAttribute(97, "class", "flex-row d-flex m-1");
            content.AddAttribute(98, CssScope);
            content.OpenComponent<ActionButton>(99);
            content.AddComponentParameter(100, "CssClass", "flex-fill");
            content.AddComponentParameter(101, "Text", firstAction.Title);
            content.AddComponentParameter(102, "Icon", firstAction.Icon);
            content.AddComponentParameter(103, "Data", firstAction.Arguments);
            content.CloseComponent();
            content.CloseElement();
        }
        else if (isCollapsed && Item.ActionItems.Length > 1)
        {
            content.OpenElement(104, "div");
            content.AddAttribute(105, "class", "flex-row d-flex m-1");
            content.AddAttribute(106, CssScope);
            content.OpenComponent<ActionButton>(107);
            content.AddComponentParameter(108, "CssClass", "flex-fill me-1");
            content.AddComponentParameter(109, "Text", firstAction.Title);
            content.AddComponentParameter(110, "Icon", firstAction.Icon);
            content.AddComponentParameter(111, "Data", firstAction.Arguments);
            content.CloseComponent();
            content.AddMarkupContent(112, "\r\n                            ");
            content.OpenComponent<ActionButtonMenu>(113);
            content.AddComponentParameter(114, "ButtonCssClass", "btn-sm btn-primary");
            // actionListItems skips the first action, so the menu never repeats the action that
            // already has its own button.
            content.AddComponentParameter(115, "Items", actionListItems);
            content.CloseComponent();
            content.CloseElement();
        }
        else if (!isCollapsed)
        {
            // The expanded state is reached only through the expander. In that state every action,
            // including the first, gets its own button, and no menu is shown.
            foreach (var action in Item.ActionItems)
            {
                content.OpenElement(116, "div");
                content.AddAttribute(117, "class", "flex-row d-flex m-1");
                content.AddAttribute(118, CssScope);
                content.OpenComponent<ActionButton>(119);
                content.AddComponentParameter(120, "CssClass", "flex-fill me-1");
                content.AddComponentParameter(121, "Text", action.Title);
                content.AddComponentParameter(122, "Icon", action.Icon);
                content.AddComponentParameter(123, "Data", action.Arguments);
                content.CloseComponent();
                content.CloseElement();
            }
        }

        content.CloseElement();
    }
}
