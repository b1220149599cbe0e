/*
 * Renders a fixed panel of loan action buttons: a titled box that holds three floated columns,
 * each a vertical stack of Telerik buttons that differ only in their caption. BuildRenderTree is
 * the only method and reads no fields or parameters, so every render emits the same tree: an outer
 * component div, a table div, three column divs of 9, 8 and 10 buttons, and then a style block
 * that sizes the buttons. Each button is opened, given an icon, a CSS class and a caption
 * fragment, and closed before the next one starts. The opens and closes must stay balanced for the
 * tree to be valid.
 */
using Microsoft.AspNetCore.Components;
using Telerik.FontIcons;

namespace Zenlaria.App.Components.Loan;

public class LoanActionsComp : ComponentBase
{
    /// <summary>
    /// The Blazor renderer calls this on each render. The integer passed to every builder call is a
    /// sequence number that the diff uses to pair frames between renders. These numbers must be
    /// constants that rise in source order; here they run from 0 to 173 with none reused, counting
    /// those inside the caption lambdas. Any button inserted later needs fresh numbers that keep
    /// this order.
    /// </summary>
    protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
    {
        // The outer wrapper stays open until the last of the three CloseElement calls near the
        // end, so the title and all three columns nest inside it.
        __builder.OpenElement(0, "div");
        __builder.AddAttribute(1, "class", "component");
        // Markup content is inserted as raw HTML rather than escaped text, which is why only fixed
        // literals go here. The trailing CRLF and spaces only add a whitespace text node before
        // the table div.
        __builder.AddMarkupContent(2, "<div class=\"component-title\"><label>Select An Action</label></div>\r\n    ");
        __builder.OpenElement(3, "div");
        // The "table p-3" div is a padded container for the three columns. A page-wide .table
        // rule, such as the one LoanDetailComp emits, also matches inside this div when both
        // components are on the page.
        __builder.AddAttribute(4, "class", "table p-3");
        __builder.OpenElement(5, "div");
        // This is the first of three columns. Each is 33% wide and floated left, so the three sit
        // side by side, use 99% of the row and leave 1% free. Example: in a 900px container each
        // column is 297px, and a 12rem button (192px at a 16px root font size) leaves blank space
        // to the right of each stack.
        __builder.AddAttribute(6, "style", "width: 33%; float: left;");
        // TelerikButton is a component, so OpenComponent and CloseComponent wrap it, and the
        // AddAttribute calls between them set its parameters rather than HTML attributes.
        __builder.OpenComponent<global::Telerik.Blazor.Components.TelerikButton>(7);
        // The icon enum value is boxed to object because the Icon parameter takes object.
        // TypeCheck only fixes the static type and leaves the value unchanged, and every button in
        // the panel passes this same value.
        __builder.AddAttribute(8, "Icon", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<object>((object)(global::Telerik.FontIcons.FontIcon)152));
        // The "action-button" class is passed to the button as a parameter. The style block at the
        // end of this method defines that class, which gives every button the same width and
        // spacing.
        __builder.AddAttribute(9, "Class", (object)"action-button");
        // The caption is a RenderFragment that the button invokes when it renders its own content.
        // AddContent therefore runs on the button's builder (__builder2), not the outer one, yet
        // its sequence number still comes from the same rising series.
        __builder.AddAttribute(10, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) =>
        {
            // AddContent writes plain text, which the renderer escapes, unlike the markup strings
            // used elsewhere in this method.
            __builder2.AddContent(11, "Make a Payment");
        }
        ));
        // Blazor accepts attributes only directly after an open element or component frame, so all
        // of a button's parameters must be added before this close.
        __builder.CloseComponent();
        // Whitespace between buttons arrives as a markup text node. The action-button rule sets
        // display:flex, which makes each button a block-level box, so this whitespace does not
        // change the spacing.
        __builder.AddMarkupContent(12, "\r\n            ");
        __builder.OpenComponent<global::Telerik.Blazor.Components.TelerikButton>(13);
        __builder.AddAttribute(14, "Icon", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<object>((object)(global::Telerik.FontIcons.FontIcon)152));
        __builder.AddAttribute(15, "Class", (object)"action-button");
        __builder.AddAttribute(16, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) =>
        {
            __builder2.AddContent(17, "Deposit Check");
        }
        ));
        __builder.CloseComponent();
        __builder.AddMarkupContent(18, "\r\n            ");
        __builder.OpenComponent<global::Telerik.Blazor.Components.TelerikButton>(19);
        __builder.AddAttribute(20, "Icon", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<object>((object)(global::Telerik.FontIcons.FontIcon)152));
        __builder.AddAttribute(21, "Class", (object)"action-button");
        __builder.AddAttribute(22, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) =>
        {
            __builder2.AddContent(23, "Schedule Payment");
        }
        ));
        __builder.CloseComponent();
        __builder.AddMarkupContent(24, "\r\n            ");
        __builder.OpenComponent<global::Telerik.Blazor.Components.TelerikButton>(25);
        __builder.AddAttribute(26, "Icon", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<object>((object)(global::Telerik.FontIcons.FontIcon)152));
        __builder.AddAttribute(27, "Class", (object)"action-button");
        __builder.AddAttribute(28, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) =>
        {
            __builder2.AddContent(29, "Automatch Payments");
        }
        ));
        __builder.CloseComponent();
        __builder.AddMarkupContent(30, "\r\n            ");
        // Every button repeats the same five calls: open, Icon, Class, ChildContent, close. Adding
        // an action means copying all five with new sequence numbers that keep the rising order.
        __builder.OpenComponent<global::Telerik.Blazor.Components.TelerikButton>(31);
        __builder.AddAttribute(32, "Icon", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<object>((object)(global::Telerik.FontIcons.FontIcon)152));
        __builder.AddAttribute(33, "Class", (object)"action-button");
        __builder.AddAttribute(34, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) =>
        {
            __builder2.AddContent(35, "Modify Payment Plan");
        }
        ));
        __builder.CloseComponent();
        __builder.AddMarkupContent(36, "\r\n            ");
        __builder.OpenComponent<global::Telerik.Blazor.Components.TelerikButton>(37);
        __builder.AddAttribute(38, "Icon", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<object>((object)(global::Telerik.FontIcons.FontIcon)152));
        __builder.AddAttribute(39, "Class", (object)"action-button");
        __builder.AddAttribute(40, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) =>
        {
            __builder2.AddContent(41, "Flex Pay");
        }
        ));
        __builder.CloseComponent();
        __builder.AddMarkupContent(42, "\r\n            ");
        __builder.OpenComponent<global::Telerik.Blazor.Components.TelerikButton>(43);
        __builder.AddAttribute(44, "Icon", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<object>((object)(global::Telerik.FontIcons.FontIcon)152));
        __builder.AddAttribute(45, "Class", (object)"action-button");
        __builder.AddAttribute(46, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) =>
        {
            __builder2.AddContent(47, "Payoff Calculator");
        }
        ));
        __builder.CloseComponent();
        __builder.AddMarkupContent(48, "\r\n            ");
        __builder.OpenComponent<global::Telerik.Blazor.Components.TelerikButton>(49);
        __builder.AddAttribute(50, "Icon", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<object>((object)(global::Telerik.FontIcons.FontIcon)152));
        __builder.AddAttribute(51, "Class", (object)"action-button");
        __builder.AddAttribute(52, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) =>
        {
            __builder2.AddContent(53, "Suspend Interest");
        }
        ));
        __builder.CloseComponent();
        __builder.AddMarkupContent(54, "\r\n            ");
        __builder.OpenComponent<global::Telerik.Blazor.Components.TelerikButton>(55);
        __builder.AddAttribute(56, "Icon", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<object>((object)(global::Telerik.FontIcons.FontIcon)152));
        __builder.AddAttribute(57, "Class", (object)"action-button");
        __builder.AddAttribute(58, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) =>
        {
            __builder2.AddContent(59, "Manual Rebate");
        }
        ));
        __builder.CloseComponent();
        // This closes the first column's div after its ninth button. The next column div opens as
        // a sibling inside the table div.
        __builder.CloseElement();
        __builder.AddMarkupContent(60, "\r\n        ");
        // The second column uses the same 33% left float and lines up to the right of the first.
        // It holds eight buttons.
        __builder.OpenElement(61, "div");
        __builder.AddAttribute(62, "style", "width: 33%; float: left;");
        __builder.OpenComponent<global::Telerik.Blazor.Components.TelerikButton>(63);
        __builder.AddAttribute(64, "Icon", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<object>((object)(global::Telerik.FontIcons.FontIcon)152));
        __builder.AddAttribute(65, "Class", (object)"action-button");
        __builder.AddAttribute(66, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) =>
        {
            __builder2.AddContent(67, "Add a Fee");
        }
        ));
        __builder.CloseComponent();
        __builder.AddMarkupContent(68, "\r\n            ");
        __builder.OpenComponent<global::Telerik.Blazor.Components.TelerikButton>(69);
        __builder.AddAttribute(70, "Icon", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<object>((object)(global::Telerik.FontIcons.FontIcon)152));
        __builder.AddAttribute(71, "Class", (object)"action-button");
        __builder.AddAttribute(72, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) =>
        {
            __builder2.AddContent(73, "Edit NSF Fee");
        }
        ));
        __builder.CloseComponent();
        __builder.AddMarkupContent(74, "\r\n            ");
        __builder.OpenComponent<global::Telerik.Blazor.Components.TelerikButton>(75);
        __builder.AddAttribute(76, "Icon", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<object>((object)(global::Telerik.FontIcons.FontIcon)152));
        __builder.AddAttribute(77, "Class", (object)"action-button");
        __builder.AddAttribute(78, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) =>
        {
            __builder2.AddContent(79, "Court Filing");
        }
        ));
        __builder.CloseComponent();
        __builder.AddMarkupContent(80, "\r\n            ");
        __builder.OpenComponent<global::Telerik.Blazor.Components.TelerikButton>(81);
        __builder.AddAttribute(82, "Icon", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<object>((object)(global::Telerik.FontIcons.FontIcon)152));
        __builder.AddAttribute(83, "Class", (object)"action-button");
        __builder.AddAttribute(84, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) =>
        {
            __builder2.AddContent(85, "Charge Off");
        }
        ));
        __builder.CloseComponent();
        __builder.AddMarkupContent(86, "\r\n            ");
        __builder.OpenComponent<global::Telerik.Blazor.Components.TelerikButton>(87);
        __builder.AddAttribute(88, "Icon", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<object>((object)(global::Telerik.FontIcons.FontIcon)152));
        __builder.AddAttribute(89, "Class", (object)"action-button");
        __builder.AddAttribute(90, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) =>
        {
            __builder2.AddContent(91, "Default Loan");
        }
        ));
        __builder.CloseComponent();
        __builder.AddMarkupContent(92, "\r\n            ");
        __builder.OpenComponent<global::Telerik.Blazor.Components.TelerikButton>(93);
        __builder.AddAttribute(94, "Icon", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<object>((object)(global::Telerik.FontIcons.FontIcon)152));
        __builder.AddAttribute(95, "Class", (object)"action-button");
        __builder.AddAttribute(96, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) =>
        {
            __builder2.AddContent(97, "Send to Collections");
        }
        ));
        __builder.CloseComponent();
        __builder.AddMarkupContent(98, "\r\n            ");
        __builder.OpenComponent<global::Telerik.Blazor.Components.TelerikButton>(99);
        __builder.AddAttribute(100, "Icon", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<object>((object)(global::Telerik.FontIcons.FontIcon)152));
        __builder.AddAttribute(101, "Class", (object)"action-button");
        __builder.AddAttribute(102, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) =>
        {
            __builder2.AddContent(103, "Courtesy Extension");
        }
        ));
        __builder.CloseComponent();
        __builder.AddMarkupContent(104, "\r\n            ");
        __builder.OpenComponent<global::Telerik.Blazor.Components.TelerikButton>(105);
        __builder.AddAttribute(106, "Icon", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<object>((object)(global::Telerik.FontIcons.FontIcon)152));
        __builder.AddAttribute(107, "Class", (object)"action-button");
        __builder.AddAttribute(108, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) =>
        {
            __builder2.AddContent(109, "Bankruptcy");
        }
        ));
        __builder.CloseComponent();
        // This closes the second column after its eighth button, the one captioned Bankruptcy.
        __builder.CloseElement();
        __builder.AddMarkupContent(110, "\r\n        ");
        // The third and last column has the same width and float. It holds ten buttons and a
        // single line break near its end.
        __builder.OpenElement(111, "div");
        __builder.AddAttribute(112, "style", "width: 33%; float: left;");
        __builder.OpenComponent<global::Telerik.Blazor.Components.TelerikButton>(113);
        __builder.AddAttribute(114, "Icon", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<object>((object)(global::Telerik.FontIcons.FontIcon)152));
        __builder.AddAttribute(115, "Class", (object)"action-button");
        __builder.AddAttribute(116, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) =>
        {
            __builder2.AddContent(117, "Reapply Payments");
        }
        ));
        __builder.CloseComponent();
        __builder.AddMarkupContent(118, "\r\n            ");
        __builder.OpenComponent<global::Telerik.Blazor.Components.TelerikButton>(119);
        __builder.AddAttribute(120, "Icon", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<object>((object)(global::Telerik.FontIcons.FontIcon)152));
        __builder.AddAttribute(121, "Class", (object)"action-button");
        __builder.AddAttribute(122, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) =>
        {
            __builder2.AddContent(123, "Edit");
        }
        ));
        __builder.CloseComponent();
        __builder.AddMarkupContent(124, "\r\n            ");
        __builder.OpenComponent<global::Telerik.Blazor.Components.TelerikButton>(125);
        __builder.AddAttribute(126, "Icon", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<object>((object)(global::Telerik.FontIcons.FontIcon)152));
        __builder.AddAttribute(127, "Class", (object)"action-button");
        __builder.AddAttribute(128, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) =>
        {
            __builder2.AddContent(129, "Change Sub Status");
        }
        ));
        __builder.CloseComponent();
        __builder.AddMarkupContent(130, "\r\n            ");
        __builder.OpenComponent<global::Telerik.Blazor.Components.TelerikButton>(131);
        __builder.AddAttribute(132, "Icon", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<object>((object)(global::Telerik.FontIcons.FontIcon)152));
        __builder.AddAttribute(133, "Class", (object)"action-button");
        __builder.AddAttribute(134, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) =>
        {
            __builder2.AddContent(135, "Satisfy Payment Schedule");
        }
        ));
        __builder.CloseComponent();
        __builder.AddMarkupContent(136, "\r\n            ");
        __builder.OpenComponent<global::Telerik.Blazor.Components.TelerikButton>(137);
        __builder.AddAttribute(138, "Icon", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<object>((object)(global::Telerik.FontIcons.FontIcon)152));
        __builder.AddAttribute(139, "Class", (object)"action-button");
        __builder.AddAttribute(140, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) =>
        {
            __builder2.AddContent(141, "Pre-Note");
        }
        ));
        __builder.CloseComponent();
        __builder.AddMarkupContent(142, "\r\n            ");
        __builder.OpenComponent<global::Telerik.Blazor.Components.TelerikButton>(143);
        __builder.AddAttribute(144, "Icon", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<object>((object)(global::Telerik.FontIcons.FontIcon)152));
        __builder.AddAttribute(145, "Class", (object)"action-button");
        __builder.AddAttribute(146, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) =>
        {
            __builder2.AddContent(147, "Chargeback");
        }
        ));
        __builder.CloseComponent();
        __builder.AddMarkupContent(148, "\r\n            ");
        __builder.OpenComponent<global::Telerik.Blazor.Components.TelerikButton>(149);
        __builder.AddAttribute(150, "Icon", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<object>((object)(global::Telerik.FontIcons.FontIcon)152));
        __builder.AddAttribute(151, "Class", (object)"action-button");
        __builder.AddAttribute(152, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) =>
        {
            __builder2.AddContent(153, "Refund a Payment");
        }
        ));
        __builder.CloseComponent();
        __builder.AddMarkupContent(154, "\r\n            ");
        __builder.OpenComponent<global::Telerik.Blazor.Components.TelerikButton>(155);
        __builder.AddAttribute(156, "Icon", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<object>((object)(global::Telerik.FontIcons.FontIcon)152));
        __builder.AddAttribute(157, "Class", (object)"action-button");
        __builder.AddAttribute(158, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) =>
        {
            __builder2.AddContent(159, "Update Bank Account");
        }
        ));
        __builder.CloseComponent();
        // The <br> sits between two block-level buttons, so it adds an empty line box. That widens
        // the gap before the last two buttons beyond the usual 1rem margin.
        __builder.AddMarkupContent(160, "\r\n            <br>\r\n            ");
        __builder.OpenComponent<global::Telerik.Blazor.Components.TelerikButton>(161);
        __builder.AddAttribute(162, "Icon", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<object>((object)(global::Telerik.FontIcons.FontIcon)152));
        __builder.AddAttribute(163, "Class", (object)"action-button");
        __builder.AddAttribute(164, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) =>
        {
            __builder2.AddContent(165, "Void a Transaction");
        }
        ));
        __builder.CloseComponent();
        __builder.AddMarkupContent(166, "\r\n            ");
        __builder.OpenComponent<global::Telerik.Blazor.Components.TelerikButton>(167);
        __builder.AddAttribute(168, "Icon", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<object>((object)(global::Telerik.FontIcons.FontIcon)152));
        __builder.AddAttribute(169, "Class", (object)"action-button");
        __builder.AddAttribute(170, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) =>
        {
            __builder2.AddContent(171, "Void Entire Loan");
        }
        ));
        __builder.CloseComponent();
        // These three closes end, in order, the third column div, the table div and the outer
        // component div, matching the opens in reverse. Removing or reordering one leaves the tree
        // unbalanced.
        __builder.CloseElement();
        __builder.CloseElement();
        __builder.CloseElement();
        __builder.AddMarkupContent(172, "\r\n\r\n\r\n");
        // A plain style element is not scoped to the component, so this rule reaches every element
        // with class action-button on the page while the component is rendered. display:flex with
        // justify-content:left puts the icon and caption at the left of each 12rem button.
        // margin-bottom spaces the stacked buttons 1rem apart.
        __builder.AddMarkupContent(173, "<style>\r\n    .action-button{\r\n        display: flex;\r\n        margin-bottom: 1rem;\r\n        width: 12rem;\r\n        justify-content: left;\r\n    }\r\n</style>");
    }
}
