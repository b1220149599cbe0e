/*
 * Builds the workflow definition editor from a RenderTreeBuilder. The page has a top form for the
 * definition's name, description, status, colour, icon and detail-field order. Below it, a tab
 * strip pairs a tree of workflow components with a property panel for the one being edited,
 * followed by optional controller and assignment-slot tabs and a modal "save as" form. Every
 * control reads and writes state held on the component itself, such as definition, workflow,
 * EditingComponent, SelectedLanguage and a set of visibility flags. Events go to handlers like
 * HandleValidSubmit, OnSelect, OnRowDrop and DropDownValueChanged defined elsewhere in the class.
 * Form fields are declared once as FormItem and FormGroup entries and placed by a
 * FormItemsTemplate that looks them up by Field and Id, so those string keys must agree between
 * both sections.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Telerik.Blazor;
using Telerik.Blazor.Components;
using Telerik.FontIcons;
using Zenlaria.App.Components.Component;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Workflow;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components.DataVerification;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Zenlaria.Shared.Api.Models;
using Zenlaria.Shared.Workflow.Models;
using static Zenlaria.Lms.Api.Enumeration.ZenlariaIconClass;
using HeaderType = Zenlaria.App.Components.Enumeration.HeaderType;

namespace Zenlaria.App.Components.WorkflowDefinitions;

public partial class WorkflowDefinition : ComponentBase
{
    /// <summary>
    /// Added as a valueless attribute to the plain HTML elements and to the raw &lt;br&gt; markup
    /// this method emits, so stylesheet rules that select on this attribute reach this component's
    /// own elements. Elements rendered inside child components do not get it. If the string
    /// changes, any rule written against the old attribute no longer matches anything here.
    /// </summary>
    private const string CssScope = "b-f53h50sg58";

    /// <summary>
    /// Emits the full tree on every render, and Blazor diffs it against the previous pass using the
    /// integer sequence number passed to each builder call. Each number marks one fixed position in
    /// this source. When a loop repeats a block, the same numbers repeat, which the diff handles.
    /// Giving two different positions the same number, or moving numbers between branches, would
    /// make the diff pair up the wrong frames and reuse component instances or element state where
    /// it should not.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // The page is wrapped in a LayoutView using ComponentBaseLayout, so everything below is
        // handed to that layout as its ChildContent rather than written straight into this
        // component's output.
        builder.OpenComponent<LayoutView>(0);
        builder.AddComponentParameter(1, "Layout", typeof(ComponentBaseLayout));
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(b2 =>
        {
            // Six media-query watchers come first. Each reports a bool when its query starts or
            // stops matching, and the callback stores it in one of the Is*Screen flags. Because
            // each callback is created against this component, a change causes a re-render, so
            // anything that reads those flags during rendering sees the new screen size. The
            // watchers themselves produce no visible markup.
            b2.OpenComponent<TelerikMediaQuery>(3);
            b2.AddComponentParameter(4, "Media", XXLMediaQuery);
            b2.AddComponentParameter(5, "OnChange", EventCallback.Factory.Create<bool>(this, doesMatch => IsXXLScreen = doesMatch));
            b2.CloseComponent();
            b2.AddMarkupContent(6, " ");
            b2.OpenComponent<TelerikMediaQuery>(7);
            b2.AddComponentParameter(8, "Media", XLMediaQuery);
            b2.AddComponentParameter(9, "OnChange", EventCallback.Factory.Create<bool>(this, doesMatch => IsXLScreen = doesMatch));
            b2.CloseComponent();
            b2.AddMarkupContent(10, " ");
            b2.OpenComponent<TelerikMediaQuery>(11);
            b2.AddComponentParameter(12, "Media", LMediaQuery);
            b2.AddComponentParameter(13, "OnChange", EventCallback.Factory.Create<bool>(this, doesMatch => IsLScreen = doesMatch));
            b2.CloseComponent();
            b2.AddMarkupContent(14, " ");
            b2.OpenComponent<TelerikMediaQuery>(15);
            b2.AddComponentParameter(16, "Media", MDMediaQuery);
            b2.AddComponentParameter(17, "OnChange", EventCallback.Factory.Create<bool>(this, doesMatch => IsMDScreen = doesMatch));
            b2.CloseComponent();
            b2.AddMarkupContent(18, " ");
            b2.OpenComponent<TelerikMediaQuery>(19);
            b2.AddComponentParameter(20, "Media", SMMediaQuery);
            b2.AddComponentParameter(21, "OnChange", EventCallback.Factory.Create<bool>(this, doesMatch => IsSMScreen = doesMatch));
            b2.CloseComponent();
            b2.AddMarkupContent(22, " ");
            b2.OpenComponent<TelerikMediaQuery>(23);
            b2.AddComponentParameter(24, "Media", XSMediaQuery);
            b2.AddComponentParameter(25, "OnChange", EventCallback.Factory.Create<bool>(this, doesMatch => IsXSScreen = doesMatch));
            b2.CloseComponent();
            b2.AddMarkupContent(26, " ");

            // Sets the browser title from a localized key. This happens before the success check
            // below, so the title is still set when the success branch ends rendering early.
            b2.OpenComponent<PageTitle>(27);
            b2.AddAttribute(28, "ChildContent", (RenderFragment)(b3 => b3.AddContent(29, ZenlariaLocalizer["workflow_defintion_addeditdefintion_pageheader"].Value)));
            b2.CloseComponent();

            // After a successful submit only the success banner is shown. The return leaves just
            // this ChildContent lambda: the watchers and page title above still render, and the
            // outer method still closes the LayoutView. The language picker, the main form and the
            // save-as window are all left out of the tree while ValidSubmit stays true.
            if (ValidSubmit)
            {
                // The banner is a plain div with role alert and the localized success message.
                // Nothing in this method clears ValidSubmit, so no form or button here can return
                // the page to editing.
                b2.OpenElement(30, "div");
                b2.AddAttribute(31, "class", "demo-alert demo-alert-success");
                b2.AddAttribute(32, "role", "alert");
                b2.AddAttribute(33, CssScope);
                b2.AddContent(34, ZenlariaLocalizer["general_formsubmission_success"].Value);
                b2.CloseElement();
                return;
            }

            // Main editor container. The label in front of the language picker and the picker
            // itself carry languageEditingClass, the class that is also appended to each
            // per-culture input further down.
            b2.OpenElement(35, "div");
            b2.AddAttribute(36, "class", "component workflow-definition");
            b2.AddAttribute(37, CssScope);
            // Page header showing WorkflowDefintionHeadertext. Unlike the section headers in the
            // editing pane, it gets no Collapsible flag or toggle callback.
            b2.OpenComponent<ComponentHeader>(38);
            b2.AddComponentParameter(39, "HeaderType", HeaderType.Component);
            b2.AddAttribute(40, "ChildContent", (RenderFragment)(b3 => b3.AddContent(41, WorkflowDefintionHeadertext)));
            b2.CloseComponent();
            b2.AddMarkupContent(42, " ");
            b2.OpenElement(43, "div");
            b2.AddAttribute(44, "class", "p-2");
            b2.AddAttribute(45, CssScope);
            b2.OpenElement(46, "label");
            b2.AddAttribute(47, "for", "workflow-type");
            b2.AddAttribute(48, "class", "k-label k-form-label " + languageEditingClass);
            b2.AddAttribute(49, CssScope);
            b2.OpenElement(50, "b");
            b2.AddAttribute(51, "style", "color: var(--font-color-2);");
            b2.AddAttribute(52, CssScope);
            b2.AddContent(53, ZenlariaLocalizer["general_configuration_language"].Value);
            b2.CloseElement();
            b2.CloseElement();
            b2.AddMarkupContent(54, " ");

            // Picks the culture whose translations are being edited. Data is a sequence of
            // key/value pairs: Key is the stored value and Value is the displayed text.
            // SelectedLanguage holds the chosen key and is later compared with each
            // MultiLingualValue.CultureName using ordinal, case-sensitive Equals, so "en-us" would
            // not match "en-US". ValueChanged updates SelectedLanguage on every pick, while
            // OnChange also calls EditingLanguageChanged.
            b2.OpenComponent<TelerikDropDownList<KeyValuePair<string, string>, string>>(55);
            b2.AddComponentParameter(56, "Class", languageEditingClass);
            b2.AddComponentParameter(57, "Id", "language");
            b2.AddComponentParameter(58, "Data", Languages);
            b2.AddComponentParameter(59, "OnChange", EventCallback.Factory.Create<object>(this, EditingLanguageChanged));
            b2.AddComponentParameter(60, "ValueField", "Key");
            b2.AddComponentParameter(61, "TextField", "Value");
            b2.AddComponentParameter(62, "Width", "224px");
            b2.AddComponentParameter(63, "Value", SelectedLanguage);
            b2.AddComponentParameter(64, "ValueChanged", EventCallback.Factory.Create<string>(this, v => SelectedLanguage = v));
            b2.AddComponentParameter(65, "ValueExpression", (Expression<Func<string>>)(() => SelectedLanguage));
            // Popup height "auto" sizes the drop-down list to its items.
            b2.AddComponentParameter(66, "DropDownListSettings", (RenderFragment)(b3 =>
            {
                b3.OpenComponent<DropDownListPopupSettings>(67);
                b3.AddComponentParameter(68, "Height", "auto");
                b3.CloseComponent();
            }));
            // Stores the rendered drop-down in LanguageDropdown so other methods can call it
            // directly. The capture runs only after the component has rendered, so the field is
            // still null during the first BuildRenderTree and in any code that runs before that
            // first render finishes.
            b2.AddComponentReferenceCapture(69, r => LanguageDropdown = (TelerikDropDownList<KeyValuePair<string, string>, string>)r);
            b2.CloseComponent();
            // Two line breaks separate the language picker from the form. Because this is raw
            // markup, the scope attribute is written into the string by interpolation instead of
            // being added with AddAttribute.
            b2.AddMarkupContent(70, $"<br {CssScope}><br {CssScope}> ");

            // Main form bound to definition. Pressing a Submit button runs validation and then
            // calls HandleValidSubmit or HandleInvalidSubmit with the form's EditContext.
            // ValidationMessageType None turns off the form's automatic per-field messages. In
            // this form only Name has an explicit TelerikValidationMessage, so it is the only
            // field that shows an error inline.
            b2.OpenComponent<TelerikForm>(71);
            b2.AddComponentParameter(72, "Model", definition);
            b2.AddComponentParameter(73, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, HandleValidSubmit));
            b2.AddComponentParameter(74, "OnInvalidSubmit", EventCallback.Factory.Create<EditContext>(this, HandleInvalidSubmit));
            b2.AddComponentParameter(75, "Orientation", FormOrientation.Vertical);
            b2.AddComponentParameter(76, "ValidationMessageType", FormValidationMessageType.None);
            // DataAnnotationsValidator checks definition against the data-annotation attributes on
            // its type, both as fields change and on submit. Without it the EditContext would
            // collect no messages and every submit would be treated as valid.
            b2.AddAttribute(77, "FormValidation", (RenderFragment)(b3 =>
            {
                b3.OpenComponent<DataAnnotationsValidator>(78);
                b3.CloseComponent();
            }));
            // Declares the form's fields and groups but does not position them. FormItemsTemplate
            // below builds the actual layout and reaches these entries through dictionary lookups.
            // That means every Field and group Id must be unique, and every key the template asks
            // for must be declared here.
            b2.AddAttribute(79, "FormItems", (RenderFragment)(b3 =>
            {
                // Name is bound directly to definition.Name and disabled while IsEditingLanguage
                // is true. Description, Status, colour and icon follow the same rule, because each
                // of them holds a single value rather than one value per culture. The AutoComplete
                // check box is not gated this way.
                b3.OpenComponent<FormItem>(80);
                b3.AddComponentParameter(81, "Field", "Name");
                b3.AddAttribute(82, "Template", (RenderFragment)(b4 =>
                {
                    b4.OpenElement(83, "label");
                    b4.AddAttribute(84, "for", "workflow-name");
                    b4.AddAttribute(85, "class", "k-label k-form-label");
                    b4.AddAttribute(86, CssScope);
                    b4.AddContent(87, ZenlariaLocalizer["generic_name_label"].Value);
                    b4.CloseElement();
                    b4.AddMarkupContent(88, " ");
                    b4.OpenComponent<TelerikTextBox>(89);
                    b4.AddComponentParameter(90, "Id", "workflow-name");
                    b4.AddComponentParameter(91, "Enabled", !IsEditingLanguage);
                    b4.AddComponentParameter(92, "Value", definition.Name);
                    b4.AddComponentParameter(93, "ValueChanged", EventCallback.Factory.Create<string>(this, v => definition.Name = v));
                    b4.AddComponentParameter(94, "ValueExpression", (Expression<Func<string>>)(() => definition.Name));
                    b4.CloseComponent();
                    b4.AddMarkupContent(95, " ");
                    // Shows the data-annotation error for Name under the box. Without it, a failed
                    // Name check would still send the submit to HandleInvalidSubmit, but nothing
                    // would appear next to the field, because the form's own messages are turned
                    // off.
                    b4.OpenComponent<TelerikValidationMessage<string>>(96);
                    b4.AddComponentParameter(97, "For", (Expression<Func<string>>)(() => definition.Name));
                    b4.CloseComponent();
                }));
                b3.CloseComponent();
                b3.AddMarkupContent(98, " ");

                b3.OpenComponent<FormItem>(99);
                b3.AddComponentParameter(100, "Field", "Description");
                b3.AddAttribute(101, "Template", (RenderFragment)(b4 =>
                {
                    b4.OpenElement(102, "label");
                    b4.AddAttribute(103, "for", "workflow-description");
                    b4.AddAttribute(104, "class", "k-label k-form-label");
                    b4.AddAttribute(105, CssScope);
                    b4.AddContent(106, ZenlariaLocalizer["generic_description_label"].Value);
                    b4.CloseElement();
                    b4.AddMarkupContent(107, " ");
                    // AutoSize makes the text area grow with its content. No validation message is
                    // placed here, so an annotation failure on Description is not shown beside the
                    // field.
                    b4.OpenComponent<TelerikTextArea>(108);
                    b4.AddComponentParameter(109, "AutoSize", true);
                    b4.AddComponentParameter(110, "Enabled", !IsEditingLanguage);
                    b4.AddComponentParameter(111, "Id", "workflow-description");
                    b4.AddComponentParameter(112, "Value", definition.Description);
                    b4.AddComponentParameter(113, "ValueChanged", EventCallback.Factory.Create<string>(this, v => definition.Description = v));
                    b4.AddComponentParameter(114, "ValueExpression", (Expression<Func<string>>)(() => definition.Description));
                    b4.CloseComponent();
                }));
                b3.CloseComponent();
                b3.AddMarkupContent(115, " ");

                // Status has no Template, so the form renders its default editor for the
                // property's type, using the localized "enabled" label. Enabled on the FormItem
                // turns that editor off while IsEditingLanguage is true.
                b3.OpenComponent<FormItem>(116);
                b3.AddComponentParameter(117, "Field", "Status");
                b3.AddComponentParameter(118, "LabelText", ZenlariaLocalizer["generic_enabled_label"].Value);
                b3.AddComponentParameter(119, "Enabled", !IsEditingLanguage);
                b3.CloseComponent();
                b3.AddMarkupContent(120, " ");

                // AutoComplete is stored on workflow, not on definition. The layout template below
                // skips this whole item when workflow is null, and the template here repeats the
                // null check before binding the check box. Inside the template, the label element
                // stays open around the help icon and tooltip and is closed just before the check
                // box, so those two sit inside the label.
                b3.OpenComponent<FormItem>(121);
                b3.AddComponentParameter(122, "Field", "AutoComplete");
                b3.AddAttribute(123, "Template", (RenderFragment)(b4 =>
                {
                    b4.OpenElement(124, "label");
                    b4.AddAttribute(125, "for", "workflow-auto-complete");
                    b4.AddAttribute(126, "class", "k-label k-form-label");
                    b4.AddAttribute(127, CssScope);
                    b4.AddContent(128, ZenlariaLocalizer["workflow_definition_auto_complete"].Value);
                    b4.AddMarkupContent(129, " ");
                    b4.OpenElement(130, "span");
                    b4.AddAttribute(131, "id", "autocomplete_help");
                    b4.AddAttribute(132, CssScope);
                    b4.OpenComponent<TelerikFontIcon>(133);
                    b4.AddComponentParameter(134, "Icon", FontIcon.QuestionCircle);
                    b4.AddComponentParameter(135, "class", "clickable");
                    b4.CloseComponent();
                    b4.CloseElement();
                    b4.AddMarkupContent(136, " ");
                    // The tooltip finds its target through the id selector "#autocomplete_help",
                    // so that id must match the span above and occur once on the page. The text is
                    // wrapped in MarkupString, so the localized resource value is inserted as raw
                    // HTML rather than encoded text, which lets the resource carry formatting
                    // tags.
                    b4.OpenComponent<TelerikTooltip>(137);
                    b4.AddComponentParameter(138, "TargetSelector", "#autocomplete_help");
                    b4.AddComponentParameter(139, "Position", TooltipPosition.Top);
                    b4.AddComponentParameter(140, "Class", "lms-telerik-tooltip");
                    b4.AddAttribute(141, "Template", (RenderFragment<TooltipTemplateContext>)(tooltipContext => b5 =>
                        b5.AddContent(142, new MarkupString(ZenlariaLocalizer["workflow_definition_auto_complete_toolip"].Value))));
                    b4.CloseComponent();
                    b4.CloseElement();
                    if (workflow != null)
                    {
                        // Writes straight to workflow.AutoComplete. ValueExpression points at the
                        // same property so the form can attach field state to it.
                        b4.OpenComponent<TelerikCheckBox<bool>>(143);
                        b4.AddComponentParameter(144, "Value", workflow.AutoComplete);
                        b4.AddComponentParameter(145, "ValueChanged", EventCallback.Factory.Create<bool>(this, v => workflow.AutoComplete = v));
                        b4.AddComponentParameter(146, "ValueExpression", (Expression<Func<bool>>)(() => workflow.AutoComplete));
                        b4.CloseComponent();
                    }
                }));
                b3.CloseComponent();
                b3.AddMarkupContent(147, " ");

                b3.OpenComponent<FormItem>(148);
                b3.AddComponentParameter(149, "Field", "BackgroundColor");
                b3.AddAttribute(150, "Template", (RenderFragment)(b4 =>
                {
                    b4.OpenElement(151, "label");
                    b4.AddAttribute(152, "for", "workflow-color");
                    b4.AddAttribute(153, "class", "k-label k-form-label");
                    b4.AddAttribute(154, CssScope);
                    b4.AddContent(155, ZenlariaLocalizer["workflow_definition_defails_background_color_header"].Value);
                    b4.CloseElement();
                    b4.AddMarkupContent(156, " ");
                    // Colour picker bound to definition.BackgroundColor as a hex string. The clear
                    // button is hidden, so the colour can be changed here but not emptied. The
                    // only view is a palette of TelerikResources.BackgroundColorPickerOptions in
                    // four columns of 30px tiles: for example, 12 colours fill three rows.
                    b4.OpenComponent<TelerikColorPicker>(157);
                    b4.AddComponentParameter(158, "Enabled", !IsEditingLanguage);
                    b4.AddComponentParameter(159, "ShowClearButton", false);
                    b4.AddComponentParameter(160, "ValueFormat", ColorFormat.Hex);
                    b4.AddComponentParameter(161, "Value", definition.BackgroundColor);
                    b4.AddComponentParameter(162, "ValueChanged", EventCallback.Factory.Create<string>(this, v => definition.BackgroundColor = v));
                    b4.AddComponentParameter(163, "ValueExpression", (Expression<Func<string>>)(() => definition.BackgroundColor));
                    b4.AddAttribute(164, "ColorPickerViews", (RenderFragment)(b5 =>
                    {
                        b5.OpenComponent<ColorPickerPaletteView>(165);
                        b5.AddComponentParameter(166, "Colors", TelerikResources.BackgroundColorPickerOptions);
                        b5.AddComponentParameter(167, "TileWidth", "30px");
                        b5.AddComponentParameter(168, "TileHeight", "30px");
                        b5.AddComponentParameter(169, "Columns", 4);
                        b5.CloseComponent();
                    }));
                    b4.CloseComponent();
                }));
                b3.CloseComponent();
                b3.AddMarkupContent(170, " ");

                b3.OpenComponent<FormItem>(171);
                b3.AddComponentParameter(172, "Field", "WorkflowIcon");
                b3.AddAttribute(173, "Template", (RenderFragment)(b4 =>
                {
                    b4.OpenElement(174, "label");
                    b4.AddAttribute(175, "for", "workflow-icons");
                    b4.AddAttribute(176, "class", "k-label k-form-label");
                    b4.AddAttribute(177, CssScope);
                    b4.AddContent(178, ZenlariaLocalizer["workflow_definition_icon_label"].Value);
                    b4.CloseElement();
                    b4.AddMarkupContent(179, " ");
                    // Icon picker over fontIcons, bound to definition.WorkflowIcon. ValueTemplate
                    // shows the selected value as its enum text only. ItemTemplate shows each
                    // entry's glyph from GetTelerikIcon followed by its enum name, and
                    // ZenlariaIcon.None skips the glyph step and shows just its name. A value not
                    // defined in the enum makes Enum.GetName return null, so that entry shows no
                    // text.
                    b4.OpenComponent<TelerikDropDownList<ZenlariaIcon, ZenlariaIcon>>(180);
                    b4.AddComponentParameter(181, "Data", fontIcons);
                    b4.AddComponentParameter(182, "Width", "100%");
                    b4.AddComponentParameter(183, "Id", "workflow-icons");
                    b4.AddComponentParameter(184, "Enabled", !IsEditingLanguage);
                    b4.AddComponentParameter(185, "Value", definition.WorkflowIcon);
                    b4.AddComponentParameter(186, "ValueChanged", EventCallback.Factory.Create<ZenlariaIcon>(this, v => definition.WorkflowIcon = v));
                    b4.AddComponentParameter(187, "ValueExpression", (Expression<Func<ZenlariaIcon>>)(() => definition.WorkflowIcon));
                    b4.AddComponentParameter(188, "ValueTemplate", (RenderFragment<ZenlariaIcon>)(icon => b5 => b5.AddContent(189, icon)));
                    b4.AddComponentParameter(190, "ItemTemplate", (RenderFragment<ZenlariaIcon>)(icon => b5 =>
                    {
                        if (icon != ZenlariaIcon.None)
                        {
                            b5.OpenComponent<TelerikFontIcon>(191);
                            b5.AddComponentParameter(192, "Icon", GetTelerikIcon(icon));
                            b5.CloseComponent();
                        }

                        b5.AddContent(193, Enum.GetName(typeof(ZenlariaIcon), icon));
                    }));
                    b4.CloseComponent();
                }));
                b3.CloseComponent();
                b3.AddMarkupContent(194, " ");

                b3.OpenComponent<FormItem>(195);
                b3.AddComponentParameter(196, "Field", "AvailableDetails");
                b3.AddAttribute(197, "Template", (RenderFragment)(b4 =>
                {
                    b4.OpenElement(198, "label");
                    b4.AddAttribute(199, "for", "workflow-details-order");
                    b4.AddAttribute(200, "class", "k-label k-form-label");
                    b4.AddAttribute(201, CssScope);
                    b4.AddContent(202, ZenlariaLocalizer["workflow_definition_details_avaialble_label"].Value);
                    b4.CloseElement();
                    b4.AddMarkupContent(203, " ");
                    // Grid of detail field keys offered for display. Each row is a string that
                    // doubles as the localizer key for its cell text. Rows can be multi-selected
                    // and dragged, and drops are handled entirely by OnAvailableDetailsDrop.
                    // AvailableDetailsGrid keeps the instance for code that needs to call the grid
                    // directly.
                    b4.OpenComponent<TelerikGrid<string>>(204);
                    b4.AddComponentParameter(205, "Data", AvailableDetails);
                    b4.AddComponentParameter(206, "RowDraggable", true);
                    b4.AddComponentParameter(207, "SelectionMode", GridSelectionMode.Multiple);
                    b4.AddComponentParameter(208, "OnRowDrop", EventCallback.Factory.Create<GridRowDropEventArgs<string>>(this, args => OnAvailableDetailsDrop(args)));
                    b4.AddComponentParameter(209, "GridColumns", (RenderFragment)(b5 =>
                    {
                        b5.OpenComponent<GridColumn>(210);
                        b5.AddComponentParameter(211, "Title", ZenlariaLocalizer["workflow_definition_details_fieldname_header"].Value);
                        // The column template receives each row as object and casts it to string
                        // for the lookup. The grid is TelerikGrid<string>, so every row is a
                        // string.
                        b5.AddAttribute(212, "Template", (RenderFragment<object>)(item => b6 => b6.AddContent(213, ZenlariaLocalizer[(string)item].Value)));
                        b5.CloseComponent();
                    }));
                    b4.AddComponentReferenceCapture(214, r => AvailableDetailsGrid = (TelerikGrid<string>)r);
                    b4.CloseComponent();
                }));
                b3.CloseComponent();
                b3.AddMarkupContent(215, " ");

                b3.OpenComponent<FormItem>(216);
                b3.AddComponentParameter(217, "Field", "SelectedDetails");
                b3.AddAttribute(218, "Template", (RenderFragment)(b4 =>
                {
                    b4.OpenElement(219, "label");
                    b4.AddAttribute(220, "for", "workflow-details-order");
                    b4.AddAttribute(221, "class", "k-label k-form-label");
                    b4.AddAttribute(222, CssScope);
                    b4.AddContent(223, ZenlariaLocalizer["workflow_definition_defails_displayorder_header"].Value);
                    b4.CloseElement();
                    b4.AddMarkupContent(224, " ");
                    // Companion grid over SelectedDetails, with the same localized single column,
                    // multi-select and row dragging. Its drops go to OnSelectedDetailsDrop. The
                    // grid shows the list as given, so whatever order the two drop handlers leave
                    // in SelectedDetails is the order on screen.
                    b4.OpenComponent<TelerikGrid<string>>(225);
                    b4.AddComponentParameter(226, "Data", SelectedDetails);
                    b4.AddComponentParameter(227, "RowDraggable", true);
                    b4.AddComponentParameter(228, "SelectionMode", GridSelectionMode.Multiple);
                    b4.AddComponentParameter(229, "OnRowDrop", EventCallback.Factory.Create<GridRowDropEventArgs<string>>(this, args => OnSelectedDetailsDrop(args)));
                    b4.AddComponentParameter(230, "GridColumns", (RenderFragment)(b5 =>
                    {
                        b5.OpenComponent<GridColumn>(231);
                        b5.AddComponentParameter(232, "Title", ZenlariaLocalizer["workflow_definition_details_fieldname_header"].Value);
                        b5.AddAttribute(233, "Template", (RenderFragment<object>)(item => b6 => b6.AddContent(234, ZenlariaLocalizer[(string)item].Value)));
                        b5.CloseComponent();
                    }));
                    b4.AddComponentReferenceCapture(235, r => SelectedDetailsGrid = (TelerikGrid<string>)r);
                    b4.CloseComponent();
                }));
                b3.CloseComponent();
                b3.AddMarkupContent(236, " ");

                // These two Field values are keys for the template lookups below; the yes/no
                // groups are not bound through the form model. Each group reads
                // autoCollapseOnCompletion or collapseOnCompletion and reports changes through
                // AutoCollapseOnCompletionChanged or CollapseOnCompletionChanged instead of a
                // direct assignment. They are gated by EditingComponentEnabled, not by the
                // language flag.
                b3.OpenComponent<FormItem>(237);
                b3.AddComponentParameter(238, "Field", "autoCollapseOnCompletion");
                b3.AddComponentParameter(239, "Class", "form-item");
                b3.AddAttribute(240, "Template", (RenderFragment)(b4 =>
                {
                    b4.OpenElement(241, "label");
                    b4.AddAttribute(242, "class", "k-label");
                    b4.AddAttribute(243, "for", "component");
                    b4.AddAttribute(244, CssScope);
                    b4.AddContent(245, ZenlariaLocalizer["workflow_definition_auto_collapse"].Value);
                    b4.CloseElement();
                    b4.AddMarkupContent(246, " ");
                    b4.OpenComponent<YesNoButtonGroup>(247);
                    b4.AddComponentParameter(248, "ButtonOptions", YesNoButtonGroupOption.YesNo);
                    b4.AddComponentParameter(249, "Enabled", EditingComponentEnabled);
                    b4.AddComponentParameter(250, "Value", autoCollapseOnCompletion);
                    b4.AddComponentParameter(251, "ValueChanged", EventCallback.Factory.Create<YesNoType?>(this, value => AutoCollapseOnCompletionChanged(value)));
                    b4.CloseComponent();
                }));
                b3.CloseComponent();
                b3.AddMarkupContent(252, " ");

                b3.OpenComponent<FormItem>(253);
                b3.AddComponentParameter(254, "Field", "collapseOnCompletion");
                b3.AddComponentParameter(255, "Class", "form-item");
                b3.AddAttribute(256, "Template", (RenderFragment)(b4 =>
                {
                    b4.OpenElement(257, "label");
                    b4.AddAttribute(258, "class", "k-label");
                    b4.AddAttribute(259, "for", "component");
                    b4.AddAttribute(260, CssScope);
                    b4.AddContent(261, ZenlariaLocalizer["workflow_definition_collapse_completed"].Value);
                    b4.CloseElement();
                    b4.AddMarkupContent(262, " ");
                    b4.OpenComponent<YesNoButtonGroup>(263);
                    b4.AddComponentParameter(264, "ButtonOptions", YesNoButtonGroupOption.YesNo);
                    b4.AddComponentParameter(265, "Enabled", EditingComponentEnabled);
                    b4.AddComponentParameter(266, "Value", collapseOnCompletion);
                    b4.AddComponentParameter(267, "ValueChanged", EventCallback.Factory.Create<YesNoType?>(this, value => CollapseOnCompletionChanged(value)));
                    b4.CloseComponent();
                }));
                b3.CloseComponent();
                b3.AddMarkupContent(268, " ");

                // Each group entry carries layout settings that the group renderer reads.
                // PropertiesHeader uses GetColumns() columns with 10px spacing, and Conditions is
                // fixed at one column. The groups that set only an Id exist so the template can
                // fetch them by that Id and wrap its own content in them. GetColumns is evaluated
                // each time this fragment renders, so a change in its result applies from the next
                // render.
                b3.OpenComponent<FormGroup>(269);
                b3.AddComponentParameter(270, "Id", "PropertiesHeader");
                b3.AddComponentParameter(271, "LabelText", ZenlariaLocalizer["workflow_definition_properties_header"].Value);
                b3.AddComponentParameter(272, "Columns", GetColumns());
                b3.AddComponentParameter(273, "ColumnSpacing", "10px");
                b3.AddComponentParameter(274, "Class", "definition-properties");
                b3.CloseComponent();
                b3.AddMarkupContent(275, " ");
                b3.OpenComponent<FormGroup>(276);
                b3.AddComponentParameter(277, "Id", "Configurations");
                b3.AddComponentParameter(278, "LabelText", ZenlariaLocalizer["workflow_configurations"].Value);
                b3.AddComponentParameter(279, "ColumnSpacing", "10px");
                b3.AddComponentParameter(280, "Class", "definition-configurations");
                b3.CloseComponent();
                b3.AddMarkupContent(281, " ");
                b3.OpenComponent<FormGroup>(282);
                b3.AddComponentParameter(283, "Id", "Splitter");
                b3.CloseComponent();
                b3.AddMarkupContent(284, " ");
                b3.OpenComponent<FormGroup>(285);
                b3.AddComponentParameter(286, "Id", "BasicProperties");
                b3.CloseComponent();
                b3.AddMarkupContent(287, " ");
                b3.OpenComponent<FormGroup>(288);
                b3.AddComponentParameter(289, "Id", "AutoCollapse");
                b3.CloseComponent();
                b3.AddMarkupContent(290, " ");
                b3.OpenComponent<FormGroup>(291);
                b3.AddComponentParameter(292, "Id", "ComponentProperties");
                b3.CloseComponent();
                b3.AddMarkupContent(293, " ");
                b3.OpenComponent<FormGroup>(294);
                b3.AddComponentParameter(295, "Id", "Conditions");
                b3.AddComponentParameter(296, "Columns", 1);
                b3.CloseComponent();
            }));
            // Layout for the whole form. It receives the declared items and groups through
            // formContext and decides what appears where; a declared entry that is not placed here
            // is not rendered at all.
            b2.AddAttribute(297, "FormItemsTemplate", (RenderFragment<FormItemsTemplateContext>)(formContext => b3 =>
            {
                // Indexes items by Field and groups by Id. ToDictionary throws on a repeated key,
                // and each later indexer throws KeyNotFoundException when its key is missing. So
                // renaming a Field or Id on only one side makes the whole form render fail rather
                // than hiding a single field.
                var formItems = formContext.Items.OfType<IFormItem>().ToDictionary(item => item.Field, item => item);
                var formGroups = formContext.Items.OfType<IFormGroup>().ToDictionary(formGroup => formGroup.Id, formGroup => formGroup);

                // First group: the definition-level fields in a fixed order. AutoComplete is
                // placed only when workflow is non-null, so with no workflow the sequence goes
                // straight from Status to BackgroundColor.
                b3.OpenComponent<TelerikFormGroupRenderer>(298);
                b3.AddComponentParameter(299, "Group", formGroups["PropertiesHeader"]);
                b3.AddAttribute(300, "Template", (RenderFragment<FormGroupRendererTemplateContext>)(groupContext => b4 =>
                {
                    b4.OpenComponent<TelerikFormItemRenderer>(301);
                    b4.AddComponentParameter(302, "Item", formItems["Name"]);
                    b4.CloseComponent();
                    b4.AddMarkupContent(303, " ");
                    b4.OpenComponent<TelerikFormItemRenderer>(304);
                    b4.AddComponentParameter(305, "Item", formItems["Description"]);
                    b4.CloseComponent();
                    b4.AddMarkupContent(306, " ");
                    b4.OpenComponent<TelerikFormItemRenderer>(307);
                    b4.AddComponentParameter(308, "Item", formItems["Status"]);
                    b4.CloseComponent();
                    if (workflow != null)
                    {
                        b4.OpenComponent<TelerikFormItemRenderer>(309);
                        b4.AddComponentParameter(310, "Item", formItems["AutoComplete"]);
                        b4.CloseComponent();
                    }
                    b4.OpenComponent<TelerikFormItemRenderer>(311);
                    b4.AddComponentParameter(312, "Item", formItems["BackgroundColor"]);
                    b4.CloseComponent();
                    b4.AddMarkupContent(313, " ");
                    b4.OpenComponent<TelerikFormItemRenderer>(314);
                    b4.AddComponentParameter(315, "Item", formItems["WorkflowIcon"]);
                    b4.CloseComponent();
                    b4.AddMarkupContent(316, " ");
                    b4.OpenComponent<TelerikFormItemRenderer>(317);
                    b4.AddComponentParameter(318, "Item", formItems["AvailableDetails"]);
                    b4.CloseComponent();
                    b4.AddMarkupContent(319, " ");
                    b4.OpenComponent<TelerikFormItemRenderer>(320);
                    b4.AddComponentParameter(321, "Item", formItems["SelectedDetails"]);
                    b4.CloseComponent();
                }));
                b3.CloseComponent();
                b3.AddMarkupContent(322, " ");

                // Second group holds the configuration tabs. ActiveTabIndex is two-way bound
                // through configurationTabIndex, so the chosen tab survives re-renders. Tabs are
                // numbered in render order: the components tab is 0, the controller tab (when
                // shown) is 1, and Assignment Slots is then 2. Without the controller tab,
                // Assignment Slots is 1, so the same stored index selects a different tab once the
                // controller tab appears or disappears.
                b3.OpenComponent<TelerikFormGroupRenderer>(323);
                b3.AddComponentParameter(324, "Group", formGroups["Configurations"]);
                b3.AddAttribute(325, "Template", (RenderFragment<FormGroupRendererTemplateContext>)(tabContext => b4 =>
                {
                    b4.OpenComponent<TelerikTabStrip>(326);
                    b4.AddComponentParameter(327, "Class", "tabstrip");
                    b4.AddComponentParameter(328, "ActiveTabIndex", configurationTabIndex);
                    b4.AddComponentParameter(329, "ActiveTabIndexChanged", EventCallback.Factory.Create<int>(this, v => configurationTabIndex = v));
                    b4.AddAttribute(330, "ChildContent", (RenderFragment)(b5 =>
                    {
                        // First tab: a splitter holding the component tree on one side and the
                        // property panel on the other.
                        b5.OpenComponent<TabStripTab>(331);
                        b5.AddComponentParameter(332, "Title", ZenlariaLocalizer["workflow_defintion_component_header"].Value);
                        b5.AddAttribute(333, "ChildContent", (RenderFragment)(b6 =>
                        {
                            // The splitter fills the tab. When GetColumns() returns 1 the panes
                            // stack vertically; any other value puts them side by side. For
                            // example, a result of 2 gives a horizontal splitter with the tree
                            // pane first and the property pane second.
                            b6.OpenComponent<TelerikSplitter>(334);
                            b6.AddComponentParameter(335, "Width", "100%");
                            b6.AddComponentParameter(336, "Height", "100%");
                            b6.AddComponentParameter(337, "Orientation", GetColumns() == 1 ? SplitterOrientation.Vertical : SplitterOrientation.Horizontal);
                            b6.AddAttribute(338, "SplitterPanes", (RenderFragment)(b7 =>
                            {
                                // First pane: 30% of the splitter and collapsible. It holds the
                                // component type picker, the component tree and the invalid-drop
                                // warning window. The second pane sets no Size and takes the
                                // remaining space.
                                b7.OpenComponent<SplitterPane>(339);
                                b7.AddComponentParameter(340, "Class", "k-pane-flex");
                                b7.AddComponentParameter(341, "Size", "30%");
                                b7.AddComponentParameter(342, "Collapsible", true);
                                b7.AddAttribute(343, "ChildContent", (RenderFragment)(b8 =>
                                {
                                    b8.OpenElement(344, "div");
                                    b8.AddAttribute(345, "style", "width: 100%;");
                                    b8.AddAttribute(346, CssScope);
                                    b8.OpenElement(347, "div");
                                    b8.AddAttribute(348, "class", "pane-header");
                                    b8.AddAttribute(349, CssScope);
                                    b8.AddContent(350, ZenlariaLocalizer["workflow_defintion_component_layout_header"].Value);
                                    b8.CloseElement();
                                    b8.AddMarkupContent(351, " ");
                                    b8.OpenElement(352, "div");
                                    b8.AddAttribute(353, "id", "componentHeader");
                                    b8.AddAttribute(354, CssScope);
                                    b8.OpenElement(355, "div");
                                    b8.AddAttribute(356, "style", "display: inline-block; white-space: nowrap;");
                                    b8.AddAttribute(357, CssScope);
                                    b8.OpenElement(358, "label");
                                    b8.AddAttribute(359, "for", "selectedComponentType");
                                    b8.AddAttribute(360, "class", "k-label k-form-label");
                                    b8.AddAttribute(361, CssScope);
                                    b8.AddContent(362, ZenlariaLocalizer["workflow_definition_add_component_header"].Value);
                                    b8.CloseElement();
                                    b8.AddMarkupContent(363, " ");
                                    // Adding a component takes two steps. First, pick a type here:
                                    // entries are grouped by ComponentGroup, and the chosen
                                    // ComponentType is stored in selectedComponentTypeName. Then
                                    // press the plus button, which calls AddWorkflowComponent.
                                    // That button is ButtonType.Button, so pressing it inside the
                                    // surrounding form does not submit the form.
                                    b8.OpenComponent<TelerikDropDownList<SelectableComponentInformation, string>>(364);
                                    b8.AddComponentParameter(365, "Id", "selectedComponentType");
                                    b8.AddComponentParameter(366, "Data", SelectableComponentInformations);
                                    b8.AddComponentParameter(367, "GroupField", "ComponentGroup");
                                    b8.AddComponentParameter(368, "TextField", "ComponentName");
                                    b8.AddComponentParameter(369, "ValueField", "ComponentType");
                                    b8.AddComponentParameter(370, "Width", "300px");
                                    b8.AddComponentParameter(371, "Value", selectedComponentTypeName);
                                    b8.AddComponentParameter(372, "ValueChanged", EventCallback.Factory.Create<string>(this, v => selectedComponentTypeName = v));
                                    b8.AddComponentParameter(373, "ValueExpression", (Expression<Func<string>>)(() => selectedComponentTypeName));
                                    b8.CloseComponent();
                                    b8.AddMarkupContent(374, " ");
                                    b8.OpenComponent<TelerikButton>(375);
                                    b8.AddComponentParameter(376, "Icon", FontIcon.Plus);
                                    b8.AddComponentParameter(377, "ButtonType", ButtonType.Button);
                                    b8.AddComponentParameter(378, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, AddWorkflowComponent));
                                    b8.CloseComponent();
                                    b8.AddMarkupContent(379, $"<br {CssScope}><br {CssScope}>");
                                    b8.CloseElement();
                                    b8.CloseElement();
                                    b8.AddMarkupContent(380, " ");

                                    // Tree of the workflow's components, built from a flat list by
                                    // matching each item's WorkflowComponentParentId to another
                                    // item's WorkflowComponentId. Editing is off and single
                                    // selection is on. Selection changes call OnSelect with true,
                                    // row clicks go to RowClicked, drops go to OnRowDrop, and grid
                                    // state changes go to OnStateChangedHandler. TreeListRef keeps
                                    // the instance after render.
                                    b8.OpenComponent<TelerikTreeList<IWorkflowComponent>>(381);
                                    b8.AddComponentParameter(382, "Data", this.Components);
                                    b8.AddComponentParameter(383, "IdField", "WorkflowComponentId");
                                    b8.AddComponentParameter(384, "ParentIdField", "WorkflowComponentParentId");
                                    b8.AddComponentParameter(385, "Pageable", false);
                                    b8.AddComponentParameter(386, "Resizable", true);
                                    b8.AddComponentParameter(387, "Reorderable", true);
                                    b8.AddComponentParameter(388, "RowDraggable", true);
                                    b8.AddComponentParameter(389, "EditMode", TreeListEditMode.None);
                                    b8.AddComponentParameter(390, "Navigable", true);
                                    b8.AddComponentParameter(391, "SelectionMode", TreeListSelectionMode.Single);
                                    b8.AddComponentParameter(392, "SelectedItemsChanged", EventCallback.Factory.Create<IEnumerable<IWorkflowComponent>>(this, items => OnSelect(items, true)));
                                    b8.AddComponentParameter(393, "OnRowClick", EventCallback.Factory.Create<TreeListRowClickEventArgs>(this, RowClicked));
                                    b8.AddComponentParameter(394, "OnRowDrop", EventCallback.Factory.Create<TreeListRowDropEventArgs<IWorkflowComponent>>(this, args => OnRowDrop(args)));
                                    b8.AddComponentParameter(395, "OnStateChanged", EventCallback.Factory.Create<TreeListStateEventArgs<IWorkflowComponent>>(this, args => OnStateChangedHandler(args)));
                                    b8.AddComponentParameter(396, "TreeListColumns", (RenderFragment)(b9 =>
                                    {
                                        b9.OpenComponent<TreeListColumn>(397);
                                        b9.AddComponentParameter(398, "Field", "HeaderText");
                                        b9.AddComponentParameter(399, "Expandable", false);
                                        b9.AddAttribute(400, "Template", (RenderFragment<object>)(row => b10 =>
                                        {
                                            // The header column shows each component's header text
                                            // in the current UI culture, not in SelectedLanguage.
                                            // Rows that are not WorkflowComponent render an empty
                                            // cell. A null HeaderText is replaced with an empty
                                            // list on the model itself during rendering, so
                                            // GetValue always has a list to read and later code
                                            // finds a non-null list.
                                            if (row is WorkflowComponent workflowComponent)
                                            {
                                                if (workflowComponent.HeaderText == null)
                                                {
                                                    workflowComponent.HeaderText = new List<MultiLingualValue>();
                                                }

                                                b10.AddContent(401, workflowComponent.HeaderText.GetValue(CultureInfo.CurrentCulture.Name));
                                            }
                                        }));
                                        b9.CloseComponent();
                                        b9.AddMarkupContent(402, " ");
                                        b9.OpenComponent<TreeListCommandColumn>(403);
                                        b9.AddAttribute(404, "ChildContent", (RenderFragment<object>)(row => b10 =>
                                        {
                                            // The delete button appears only for an
                                            // IWorkflowComponent whose IsDefinitionReadOnly is
                                            // false. A row of another type makes the expression
                                            // null, and null == false is false in C#, so that row
                                            // gets no button. The button is also disabled while
                                            // IsEditingLanguage is true, and clicks go to
                                            // DeleteComponent with the command arguments for that
                                            // row.
                                            if ((row as IWorkflowComponent)?.IsDefinitionReadOnly == false)
                                            {
                                                b10.OpenComponent<TreeListCommandButton>(405);
                                                b10.AddComponentParameter(406, "Enabled", !IsEditingLanguage);
                                                b10.AddComponentParameter(407, "Icon", FontIcon.Trash);
                                                b10.AddComponentParameter(408, "OnClick", EventCallback.Factory.Create<TreeListCommandEventArgs>(this, DeleteComponent));
                                                b10.CloseComponent();
                                            }
                                        }));
                                        b9.CloseComponent();
                                    }));
                                    b8.AddComponentReferenceCapture(409, r => TreeListRef = (TelerikTreeList<IWorkflowComponent>)r);
                                    b8.CloseComponent();
                                    b8.AddMarkupContent(410, " ");

                                    // Modal warning for an invalid drop. Its visibility is driven
                                    // only by WarningWindowVisible: the Close action and
                                    // VisibleChanged write false back, and the window opens when
                                    // other code sets the flag to true.
                                    b8.OpenComponent<TelerikWindow>(411);
                                    b8.AddComponentParameter(412, "Modal", true);
                                    b8.AddComponentParameter(413, "Visible", WarningWindowVisible);
                                    b8.AddComponentParameter(414, "VisibleChanged", EventCallback.Factory.Create<bool>(this, v => WarningWindowVisible = v));
                                    b8.AddAttribute(415, "WindowActions", (RenderFragment)(b9 =>
                                    {
                                        b9.OpenComponent<WindowAction>(416);
                                        b9.AddComponentParameter(417, "Name", "Close");
                                        b9.CloseComponent();
                                    }));
                                    b8.AddAttribute(418, "WindowTitle", (RenderFragment)(b9 => b9.AddContent(419, ZenlariaLocalizer["generic_warning_label"].Value)));
                                    b8.AddAttribute(420, "WindowContent", (RenderFragment)(b9 => b9.AddContent(421, ZenlariaLocalizer["workflow_definition_component_dragdrop_invaliddropoverchield"].Value)));
                                    b8.CloseComponent();
                                    b8.CloseElement();
                                }));
                                b7.CloseComponent();
                                b7.AddMarkupContent(422, " ");

                                b7.OpenComponent<SplitterPane>(423);
                                b7.AddComponentParameter(424, "Class", "k-pane-flex");
                                b7.AddComponentParameter(425, "Collapsible", true);
                                b7.AddAttribute(426, "ChildContent", (RenderFragment)(b8 =>
                                {
                                    // Second pane: properties of EditingComponent, with
                                    // EditingComponentClass on its wrapper. The header gains a
                                    // read-only marker when IsDefinitionReadOnly is true; whether
                                    // the inputs can be changed is decided separately by
                                    // EditingComponentEnabled. With no EditingComponent, the pane
                                    // shows only its header.
                                    b8.OpenElement(427, "div");
                                    b8.AddAttribute(428, "style", "width: 100%;");
                                    b8.AddAttribute(429, "class", EditingComponentClass);
                                    b8.AddAttribute(430, CssScope);
                                    b8.OpenElement(431, "div");
                                    b8.AddAttribute(432, CssScope);
                                    b8.OpenElement(433, "div");
                                    b8.AddAttribute(434, "class", "pane-header");
                                    b8.AddAttribute(435, CssScope);
                                    b8.AddContent(436, ZenlariaLocalizer["generic_properties_label"].Value);
                                    if (EditingComponent != null && EditingComponent.IsDefinitionReadOnly)
                                    {
                                        b8.OpenElement(437, "span");
                                        b8.AddAttribute(438, CssScope);
                                        b8.AddMarkupContent(439, " - ( ");
                                        b8.AddContent(440, ZenlariaLocalizer["generic_readonly_label"].Value);
                                        b8.AddMarkupContent(441, " ) ");
                                        b8.CloseElement();
                                    }
                                    b8.CloseElement();

                                    // Editing panel for the selected component, built from nested
                                    // collapsible sections. Each ComponentHeader toggle callback
                                    // ignores the bool it receives and flips a field on this
                                    // component, such as editingVisible or basicPropertiesVisible.
                                    // Open and closed states therefore survive re-renders and
                                    // carry over when a different component is selected.
                                    if (EditingComponent != null)
                                    {
                                        b8.OpenElement(442, "div");
                                        b8.AddAttribute(443, "class", "component");
                                        b8.AddAttribute(444, CssScope);
                                        b8.OpenComponent<ComponentHeader>(445);
                                        b8.AddComponentParameter(446, "HeaderType", HeaderType.ComponentContainer);
                                        b8.AddComponentParameter(447, "Collapsible", true);
                                        b8.AddComponentParameter(448, "Enabled", EditingComponentEnabled);
                                        b8.AddComponentParameter(449, "OnToggleCollapse", EventCallback.Factory.Create<bool>(this, () => editingVisible = !editingVisible));
                                        b8.AddAttribute(450, "ChildContent", (RenderFragment)(b9 =>
                                        {
                                            b9.AddContent(451, ZenlariaLocalizer["generic_editing_label"].Value);
                                            b9.AddMarkupContent(452, " ");
                                            // Title: the localized "editing" label followed by the
                                            // component's header text in the current UI culture,
                                            // matching the tree row.
                                            b9.AddContent(453, EditingComponent.HeaderText.GetValue(CultureInfo.CurrentCulture.Name));
                                        }));
                                        b8.CloseComponent();

                                        // Every remaining section renders only while
                                        // editingVisible is true, so collapsing this outer header
                                        // removes basic properties, auto-collapse, component
                                        // properties and conditions together.
                                        if (editingVisible)
                                        {
                                            b8.OpenElement(454, "div");
                                            b8.AddAttribute(455, "class", "editing-contents");
                                            b8.AddAttribute(456, CssScope);
                                            b8.OpenElement(457, "div");
                                            b8.AddAttribute(458, "class", "component");
                                            b8.AddAttribute(459, CssScope);
                                            b8.OpenComponent<ComponentHeader>(460);
                                            b8.AddComponentParameter(461, "HeaderType", HeaderType.Component);
                                            b8.AddComponentParameter(462, "Collapsible", true);
                                            b8.AddComponentParameter(463, "Enabled", EditingComponentEnabled);
                                            b8.AddComponentParameter(464, "OnToggleCollapse", EventCallback.Factory.Create<bool>(this, () => basicPropertiesVisible = !basicPropertiesVisible));
                                            b8.AddAttribute(465, "ChildContent", (RenderFragment)(b9 => b9.AddContent(466, ZenlariaLocalizer["workflow_definition_compoonent_basicproperties_label"].Value)));
                                            b8.CloseComponent();

                                            if (basicPropertiesVisible)
                                            {
                                                // Basic properties: one header-text input per
                                                // culture in EditingComponent.HeaderText. All
                                                // cultures stay in the DOM, and only the entry whose
                                                // CultureName equals SelectedLanguage lacks the
                                                // "hide " class. For example, with SelectedLanguage
                                                // "de-DE" and entries for en-US and de-DE, the en-US
                                                // row gets "hide " plus languageEditingClass and the
                                                // de-DE row gets languageEditingClass alone.
                                                // Switching language therefore changes only the
                                                // classes.
                                                b8.OpenComponent<TelerikFormGroupRenderer>(467);
                                                b8.AddComponentParameter(468, "Group", formGroups["BasicProperties"]);
                                                b8.AddAttribute(469, "Template", (RenderFragment<FormGroupRendererTemplateContext>)(basicContext => b9 =>
                                                {
                                                    // Checks EditingComponent again because this
                                                    // template runs when the group renderer renders, not
                                                    // when the outer fragment was built, and the field
                                                    // may have been cleared in between.
                                                    if (EditingComponent == null)
                                                    {
                                                        return;
                                                    }

                                                    foreach (var headerText in EditingComponent.HeaderText)
                                                    {
                                                        // CultureName.Equals is an instance call, so a null
                                                        // CultureName would throw here, while a null
                                                        // SelectedLanguage simply hides every entry.
                                                        var cssClass = headerText.CultureName.Equals(SelectedLanguage) ? string.Empty : "hide ";
                                                        cssClass += languageEditingClass;
                                                        b9.OpenElement(470, "div");
                                                        b9.AddAttribute(471, "Class", "form-item " + cssClass);
                                                        b9.AddAttribute(472, CssScope);
                                                        b9.OpenElement(473, "label");
                                                        b9.AddAttribute(474, "for", "header-text");
                                                        b9.AddAttribute(475, "class", "k-label " + cssClass);
                                                        b9.AddAttribute(476, CssScope);
                                                        b9.AddContent(477, ZenlariaLocalizer["workflow_definition_component_headertext_label"].Value);
                                                        b9.AddMarkupContent(478, " ");
                                                        b9.OpenComponent<TelerikFontIcon>(479);
                                                        b9.AddComponentParameter(480, "Icon", FontIcon.Globe);
                                                        b9.AddComponentParameter(481, "Class", "language");
                                                        b9.CloseComponent();
                                                        b9.CloseElement();
                                                        b9.AddMarkupContent(482, " ");
                                                        b9.OpenComponent<TelerikTextBox>(483);
                                                        b9.AddComponentParameter(484, "Class", cssClass);
                                                        b9.AddComponentParameter(485, "Id", "header-text");
                                                        b9.AddComponentParameter(486, "Enabled", EditingComponentEnabled);
                                                        // Each header text box also sends OnChange to
                                                        // PreventSubmit. The text itself is written straight
                                                        // into that culture's MultiLingualValue by
                                                        // ValueChanged.
                                                        b9.AddComponentParameter(487, "OnChange", EventCallback.Factory.Create<object>(this, PreventSubmit));
                                                        b9.AddComponentParameter(488, "Value", headerText.Value);
                                                        b9.AddComponentParameter(489, "ValueChanged", EventCallback.Factory.Create<string>(this, v => headerText.Value = v));
                                                        b9.AddComponentParameter(490, "ValueExpression", (Expression<Func<string>>)(() => headerText.Value));
                                                        b9.CloseComponent();
                                                        b9.CloseElement();
                                                    }

                                                    // Step-only header configuration.
                                                    // GetStepDataInfo(step) is called on every render of
                                                    // this fragment, before the controls below that read
                                                    // sourceData, selectedListItems, showStepHeader and
                                                    // editingComponentHeader.
                                                    if (EditingComponent is IWorkflowStep step)
                                                    {
                                                        GetStepDataInfo(step);
                                                        b9.OpenElement(491, "div");
                                                        b9.AddAttribute(492, "class", "component form-item header-style");
                                                        b9.AddAttribute(493, CssScope);
                                                        b9.OpenElement(494, "div");
                                                        b9.AddAttribute(495, "id", "componentHeader");
                                                        b9.AddAttribute(496, "class", "dropdown-margin");
                                                        b9.AddAttribute(497, CssScope);
                                                        b9.OpenElement(498, "div");
                                                        b9.AddAttribute(499, "style", "display: inline-block; white-space: nowrap;");
                                                        b9.AddAttribute(500, CssScope);
                                                        b9.OpenElement(501, "label");
                                                        b9.AddAttribute(502, "for", "selectedComponentType");
                                                        b9.AddAttribute(503, "class", "k-label k-form-label");
                                                        b9.AddAttribute(504, CssScope);
                                                        b9.AddContent(505, ZenlariaLocalizer["workflow_definition_add_stepcomponent_header"].Value);
                                                        b9.CloseElement();
                                                        b9.AddMarkupContent(506, " ");
                                                        // Second type picker, over
                                                        // SelectableHeaderComponentInformations and with no
                                                        // grouping, storing its choice in
                                                        // selectedHeaderComponentTypeName. The plus button
                                                        // beside it calls AddWorkflowHeaderComponent, and
                                                        // the Remove button calls OnClear. All three are
                                                        // gated by EditingComponentEnabled, and both buttons
                                                        // are ButtonType.Button, so neither submits the
                                                        // form.
                                                        b9.OpenComponent<TelerikDropDownList<SelectableComponentInformation, string>>(507);
                                                        b9.AddComponentParameter(508, "Id", "selectedComponentType");
                                                        b9.AddComponentParameter(509, "Data", SelectableHeaderComponentInformations);
                                                        b9.AddComponentParameter(510, "Enabled", EditingComponentEnabled);
                                                        b9.AddComponentParameter(511, "TextField", "ComponentName");
                                                        b9.AddComponentParameter(512, "ValueField", "ComponentType");
                                                        b9.AddComponentParameter(513, "Width", "300px");
                                                        b9.AddComponentParameter(514, "Value", selectedHeaderComponentTypeName);
                                                        b9.AddComponentParameter(515, "ValueChanged", EventCallback.Factory.Create<string>(this, v => selectedHeaderComponentTypeName = v));
                                                        b9.AddComponentParameter(516, "ValueExpression", (Expression<Func<string>>)(() => selectedHeaderComponentTypeName));
                                                        b9.AddComponentParameter(517, "DropDownListSettings", (RenderFragment)(b10 =>
                                                        {
                                                            b10.OpenComponent<DropDownListPopupSettings>(518);
                                                            b10.AddComponentParameter(519, "Height", "auto");
                                                            b10.CloseComponent();
                                                        }));
                                                        b9.CloseComponent();
                                                        b9.AddMarkupContent(520, " ");
                                                        b9.OpenComponent<TelerikButton>(521);
                                                        b9.AddComponentParameter(522, "Icon", FontIcon.Plus);
                                                        b9.AddComponentParameter(523, "ButtonType", ButtonType.Button);
                                                        b9.AddComponentParameter(524, "Enabled", EditingComponentEnabled);
                                                        b9.AddComponentParameter(525, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, AddWorkflowHeaderComponent));
                                                        b9.CloseComponent();
                                                        b9.AddMarkupContent(526, " ");
                                                        b9.OpenComponent<TelerikButton>(527);
                                                        b9.AddComponentParameter(528, "ButtonType", ButtonType.Button);
                                                        b9.AddComponentParameter(529, "Class", "btn btn-action btn-primary");
                                                        b9.AddComponentParameter(530, "Enabled", EditingComponentEnabled);
                                                        b9.AddComponentParameter(531, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OnClear));
                                                        b9.AddAttribute(532, "ChildContent", (RenderFragment)(b10 => b10.AddContent(533, ZenlariaLocalizer["Remove"].Value)));
                                                        b9.CloseComponent();
                                                        b9.CloseElement();
                                                        b9.CloseElement();

                                                        // When showStepHeader is false, only two line breaks
                                                        // are emitted. When it is true and
                                                        // editingComponentHeader is null, a DragAndDropLists
                                                        // over sourceData with selectedListItems as its
                                                        // value is shown; its change callback reads
                                                        // EditingComponent when it fires, not when the list
                                                        // rendered. When a header exists, a
                                                        // HeaderDetailSelector edits it using
                                                        // editingComponentHeaderDetialProperty and reports
                                                        // through SelectedHeaderDetailsChanged.
                                                        if (showStepHeader)
                                                        {
                                                            b9.OpenElement(534, "div");
                                                            b9.AddAttribute(535, "class", "header-style");
                                                            b9.AddAttribute(536, CssScope);
                                                            if (editingComponentHeader == null)
                                                            {
                                                                b9.OpenComponent<DragAndDropLists<ListDataInfo>>(537);
                                                                b9.AddComponentParameter(538, "Data", (IEnumerable<ListDataInfo>)sourceData);
                                                                b9.AddComponentParameter(539, "Value", (IEnumerable<ListDataInfo>)selectedListItems);
                                                                b9.AddComponentParameter(540, "DisplayFieldName", "DisplayName");
                                                                b9.AddComponentParameter(541, "Enabled", EditingComponentEnabled);
                                                                b9.AddComponentParameter(542, "ValueChanged", EventCallback.Factory.Create<IEnumerable<ListDataInfo>>(this, selected => SelectedStepHeaderValueChanged(selected, EditingComponent)));
                                                                b9.CloseComponent();
                                                            }
                                                            else
                                                            {
                                                                b9.OpenComponent<HeaderDetailSelector>(543);
                                                                b9.AddComponentParameter(544, "Enabled", EditingComponentEnabled);
                                                                b9.AddComponentParameter(545, "Header", editingComponentHeader);
                                                                b9.AddComponentParameter(546, "PropertyConfiguration", editingComponentHeaderDetialProperty);
                                                                b9.AddComponentParameter(547, "OnSelectionsChanged", EventCallback.Factory.Create<IWorkflowHeaderV2>(this, SelectedHeaderDetailsChanged));
                                                                b9.CloseComponent();
                                                            }
                                                            b9.CloseElement();
                                                        }
                                                        else
                                                        {
                                                            b9.AddMarkupContent(548, $"<br {CssScope}><br {CssScope}>");
                                                        }

                                                        b9.CloseElement();
                                                    }
                                                }));
                                                b8.CloseComponent();
                                            }

                                            b8.CloseElement();
                                            b8.CloseElement();

                                            // The auto-collapse section exists only for steps. Its
                                            // header always renders for a step, but the two yes/no
                                            // items are placed only while
                                            // collapsablePropertiesVisible is true and
                                            // EditingComponent is set, so collapsing leaves the
                                            // group renderer in place with nothing inside.
                                            if (EditingComponent is IWorkflowStep)
                                            {
                                                b8.OpenElement(549, "div");
                                                b8.AddAttribute(550, "class", "editing-contents");
                                                b8.AddAttribute(551, CssScope);
                                                b8.OpenElement(552, "div");
                                                b8.AddAttribute(553, "class", "component");
                                                b8.AddAttribute(554, CssScope);
                                                b8.OpenComponent<ComponentHeader>(555);
                                                b8.AddComponentParameter(556, "HeaderType", HeaderType.Component);
                                                b8.AddComponentParameter(557, "Collapsible", true);
                                                b8.AddComponentParameter(558, "Enabled", EditingComponentEnabled);
                                                b8.AddComponentParameter(559, "OnToggleCollapse", EventCallback.Factory.Create<bool>(this, () => collapsablePropertiesVisible = !collapsablePropertiesVisible));
                                                b8.AddAttribute(560, "ChildContent", (RenderFragment)(b9 => b9.AddContent(561, ZenlariaLocalizer["workflow_defininition_collapse_header"].Value)));
                                                b8.CloseComponent();
                                                b8.AddMarkupContent(562, " ");
                                                b8.OpenComponent<TelerikFormGroupRenderer>(563);
                                                b8.AddComponentParameter(564, "Group", formGroups["AutoCollapse"]);
                                                b8.AddAttribute(565, "Template", (RenderFragment<FormGroupRendererTemplateContext>)(collapseContext => b9 =>
                                                {
                                                    // Checks EditingComponent again for the same reason
                                                    // as in the basic-properties template: the group
                                                    // renderer may run this after the field has changed.
                                                    if (EditingComponent != null && collapsablePropertiesVisible)
                                                    {
                                                        b9.OpenComponent<TelerikFormItemRenderer>(566);
                                                        b9.AddComponentParameter(567, "Item", formItems["autoCollapseOnCompletion"]);
                                                        b9.CloseComponent();
                                                        b9.AddMarkupContent(568, " ");
                                                        b9.OpenComponent<TelerikFormItemRenderer>(569);
                                                        b9.AddComponentParameter(570, "Item", formItems["collapseOnCompletion"]);
                                                        b9.CloseComponent();
                                                    }
                                                }));
                                                b8.CloseComponent();
                                                b8.CloseElement();
                                                b8.CloseElement();
                                            }

                                            // The component-properties section appears only when
                                            // ComponentConfiguration lists at least one
                                            // configurable property; an empty list drops even the
                                            // header. This check ignores the component type, so a
                                            // MultiChecklistStep or DataVerificationStep with an
                                            // empty configuration gets neither the section nor its
                                            // dedicated editor.
                                            if (ComponentConfiguration.ConfigurableProperies.Count > 0)
                                            {
                                                b8.OpenElement(571, "div");
                                                b8.AddAttribute(572, "class", "editing-contents");
                                                b8.AddAttribute(573, CssScope);
                                                b8.OpenElement(574, "div");
                                                b8.AddAttribute(575, "class", "component");
                                                b8.AddAttribute(576, CssScope);
                                                b8.OpenComponent<ComponentHeader>(577);
                                                b8.AddComponentParameter(578, "HeaderType", HeaderType.Component);
                                                b8.AddComponentParameter(579, "Collapsible", true);
                                                b8.AddComponentParameter(580, "Enabled", EditingComponentEnabled);
                                                b8.AddComponentParameter(581, "OnToggleCollapse", EventCallback.Factory.Create<bool>(this, () => componentsPropertiesVisible = !componentsPropertiesVisible));
                                                b8.AddAttribute(582, "ChildContent", (RenderFragment)(b9 => b9.AddContent(583, ZenlariaLocalizer["workflow_definition_component_properties_label"].Value)));
                                                b8.CloseComponent();

                                                // The header stays when the section is collapsed;
                                                // only the group renderer holding the property
                                                // editors is left out.
                                                if (componentsPropertiesVisible)
                                                {
                                                    b8.OpenComponent<TelerikFormGroupRenderer>(584);
                                                    b8.AddComponentParameter(585, "Group", formGroups["ComponentProperties"]);
                                                    b8.AddAttribute(586, "Template", (RenderFragment<FormGroupRendererTemplateContext>)(propertiesContext => b9 =>
                                                    {
                                                        // Guards against EditingComponent having been
                                                        // cleared before this deferred template runs, as in
                                                        // the templates above.
                                                        if (EditingComponent == null)
                                                        {
                                                            return;
                                                        }

                                                        // Numbers the element ids, which are built as
                                                        // PropertyName followed by this index. It restarts
                                                        // at 0 on each render of this fragment and advances
                                                        // only at the end of the last branch. For example,
                                                        // with DataType (a drop-down), then Title and Notes
                                                        // (both reaching the last branch), the ids are
                                                        // DataType0, Title0 and Notes1.
                                                        int index = 0;
                                                        // Passes this WorkflowDefinition down as a cascading
                                                        // value, so any descendant that declares a matching
                                                        // cascading parameter can reach the page's state and
                                                        // methods without explicit passing.
                                                        b9.OpenComponent<CascadingValue<WorkflowDefinition>>(587);
                                                        b9.AddComponentParameter(588, "Value", this);
                                                        b9.AddComponentParameter(589, "ChildContent", (RenderFragment)(b10 =>
                                                        {
                                                            // Two step types get dedicated editors and return
                                                            // early, skipping the generic property loop.
                                                            // MultiChecklistStep gets MultiCheckboxComponent
                                                            // along with the language state, including the
                                                            // display texts from Languages.Values.
                                                            // DataVerificationStep gets
                                                            // DataVerificationConfigurator. If an instance
                                                            // matched both types, the first check would win.
                                                            if (EditingComponent is MultiChecklistStep multiChecklistStep)
                                                            {
                                                                b10.OpenComponent<MultiCheckboxComponent>(590);
                                                                b10.AddComponentParameter(591, "Component", multiChecklistStep);
                                                                b10.AddComponentParameter(592, "SelectedLanguage", SelectedLanguage);
                                                                b10.AddComponentParameter(593, "Languages", Languages.Values.ToArray());
                                                                b10.AddComponentParameter(594, "Enabled", EditingComponentEnabled);
                                                                b10.AddComponentParameter(595, "LanguageEditingClass", languageEditingClass);
                                                                b10.CloseComponent();
                                                                return;
                                                            }

                                                            if (EditingComponent is DataVerificationStep dataVerificationStep)
                                                            {
                                                                b10.OpenComponent<DataVerificationConfigurator>(596);
                                                                b10.AddComponentParameter(597, "Component", dataVerificationStep);
                                                                b10.AddComponentParameter(598, "Enabled", EditingComponentEnabled);
                                                                b10.CloseComponent();
                                                                return;
                                                            }

                                                            // Each configurable property gets one editor, chosen
                                                            // by testing the branches in order; a property that
                                                            // fits none of the first five conditions falls to
                                                            // the last branch. The first branch needs both
                                                            // TextBox and the name LabelText, so every other
                                                            // TextBox property goes to the last branch.
                                                            foreach (var property in ComponentConfiguration.ConfigurableProperies)
                                                            {
                                                                var elementId = $"{property.PropertyName}{index}";
                                                                // A property counts as multilingual only when its
                                                                // reflected type is exactly List<MultiLingualValue>.
                                                                // A derived list type or a null PropertyInfo gives
                                                                // false, and such a property gets no per-culture
                                                                // inputs in the branches that check this flag.
                                                                var isMultiLingualList = property.PropertyInfo != null && property.PropertyInfo.PropertyType == typeof(List<MultiLingualValue>);

                                                                // A LabelText property that is not multilingual
                                                                // renders nothing here. For a multilingual one, a
                                                                // null or empty list is replaced by
                                                                // InitializeMultiLingualValues and written back onto
                                                                // EditingComponent through reflection, so merely
                                                                // rendering the panel changes the model. The list is
                                                                // then passed to EnsureMultilingualValueCultures,
                                                                // and one ConfigurablePropertyTextBox is emitted per
                                                                // entry, hidden unless its CultureName equals
                                                                // SelectedLanguage.
                                                                if (property.DisplayType == ConfigurablePropertyDisplayType.TextBox && property.PropertyName == "LabelText")
                                                                {
                                                                    if (isMultiLingualList)
                                                                    {
                                                                        // Reads the current value by reflection.
                                                                        // PropertyInfo.GetValue throws when EditingComponent
                                                                        // is not an instance of the property's declaring
                                                                        // type, so the configuration must describe the type
                                                                        // actually being edited.
                                                                        object? labelValues = property.PropertyInfo.GetValue(EditingComponent);
                                                                        if (labelValues == null || !((List<MultiLingualValue>)labelValues).Any())
                                                                        {
                                                                            labelValues = LocalizationInformation.InitializeMultiLingualValues(ZenlariaLocalizer, null, null);
                                                                            property.PropertyInfo.SetValue(EditingComponent, labelValues);
                                                                        }

                                                                        var labelList = (List<MultiLingualValue>)labelValues;
                                                                        LocalizationInformation.EnsureMultilingualValueCultures(ZenlariaLocalizer, labelList, null, null);
                                                                        foreach (var labelText in labelList)
                                                                        {
                                                                            var cssClass = labelText.CultureName.Equals(SelectedLanguage) ? string.Empty : "hide ";
                                                                            cssClass += languageEditingClass;
                                                                            b10.OpenElement(599, "div");
                                                                            b10.AddAttribute(600, "class", "form-item " + cssClass);
                                                                            b10.AddAttribute(601, CssScope);
                                                                            b10.OpenComponent<ConfigurablePropertyTextBox>(602);
                                                                            b10.AddComponentParameter(603, "Class", cssClass);
                                                                            b10.AddComponentParameter(604, "Component", EditingComponent);
                                                                            b10.AddComponentParameter(605, "ConfigurableProperty", property);
                                                                            b10.AddComponentParameter(606, "Enabled", EditingComponentEnabled);
                                                                            b10.AddComponentParameter(607, "Id", elementId);
                                                                            b10.AddComponentParameter(608, "LabelValue", ZenlariaLocalizer[property.PropertyText].Value);
                                                                            b10.AddComponentParameter(609, "Value", labelText.Value);
                                                                            b10.CloseComponent();
                                                                            b10.CloseElement();
                                                                        }
                                                                    }
                                                                }
                                                                else if (property.DisplayType == ConfigurablePropertyDisplayType.DropDownList)
                                                                {
                                                                    // Drop-down options come from one of three sources,
                                                                    // tried in order. A property named DataType uses
                                                                    // GetValuesforDataType. Otherwise a non-null
                                                                    // ListEnumType uses GetListDataFromEnum. Otherwise
                                                                    // GetListDataFromResponse loads the data named by
                                                                    // TableName. A DataType property that also has an
                                                                    // enum type still takes the first source.
                                                                    Dictionary<string, string> options;
                                                                    // showDropDown is false only for the CustomField
                                                                    // property while isCustomFieldDataTypeSelected is
                                                                    // false. Every other drop-down always renders, and
                                                                    // CustomField renders once that flag is true. The
                                                                    // flag is read at render time, so a change to it
                                                                    // shows or hides the CustomField list on the next
                                                                    // render.
                                                                    var showDropDown = !(property.PropertyName == "CustomField" && !isCustomFieldDataTypeSelected);
                                                                    if (property.PropertyName == "DataType")
                                                                    {
                                                                        options = GetValuesforDataType(property);
                                                                    }
                                                                    else if (property.ListEnumType != null)
                                                                    {
                                                                        options = GetListDataFromEnum(property.ListEnumType);
                                                                    }
                                                                    else
                                                                    {
                                                                        options = GetListDataFromResponse(property.TableName);
                                                                    }

                                                                    var defaultText = "Please select an item";
                                                                    // The EditingComponentInformation is built even when
                                                                    // the list stays hidden. The change callback
                                                                    // captures this exact instance, so
                                                                    // DropDownValueChanged receives the component,
                                                                    // property, id and options the list was rendered
                                                                    // with, plus the string the list reports. The
                                                                    // placeholder text is a fixed string.
                                                                    var editComponentInformation = new EditingComponentInformation(EditingComponent, property, elementId, ZenlariaLocalizer[property.PropertyText].Value, options, "k-label");
                                                                    if (showDropDown)
                                                                    {
                                                                        b10.OpenElement(610, "div");
                                                                        b10.AddAttribute(611, "class", "form-item");
                                                                        b10.AddAttribute(612, CssScope);
                                                                        b10.OpenComponent<ConfigurablePropertyDropDownList>(613);
                                                                        b10.AddComponentParameter(614, "Enabled", EditingComponentEnabled);
                                                                        b10.AddComponentParameter(615, "EditingComponentInformation", editComponentInformation);
                                                                        b10.AddComponentParameter(616, "DefaultDropDownText", defaultText);
                                                                        b10.AddComponentParameter(617, "ComponentValueChanged", EventCallback.Factory.Create<string>(this, option => DropDownValueChanged(editComponentInformation, option)));
                                                                        b10.CloseComponent();
                                                                        b10.CloseElement();
                                                                    }
                                                                }
                                                                else if (property.DisplayType == ConfigurablePropertyDisplayType.Condition)
                                                                {
                                                                    // Condition properties go to
                                                                    // ConfigurablePropertyCondition with an empty class
                                                                    // and, unlike the check-box and drop-down branches,
                                                                    // no wrapping form-item div.
                                                                    b10.OpenComponent<ConfigurablePropertyCondition>(618);
                                                                    b10.AddComponentParameter(619, "Class", "");
                                                                    b10.AddComponentParameter(620, "Component", EditingComponent);
                                                                    b10.AddComponentParameter(621, "ConfigurableProperty", property);
                                                                    b10.AddComponentParameter(622, "ElementId", elementId);
                                                                    b10.AddComponentParameter(623, "Enabled", EditingComponentEnabled);
                                                                    b10.CloseComponent();
                                                                }
                                                                else if (property.DisplayType == ConfigurablePropertyDisplayType.CheckBox)
                                                                {
                                                                    // Check-box properties are wrapped in a form-item
                                                                    // div and given the component, property, id and
                                                                    // enabled state; no value or change callback is
                                                                    // passed from here.
                                                                    b10.OpenElement(624, "div");
                                                                    b10.AddAttribute(625, "class", "form-item");
                                                                    b10.AddAttribute(626, CssScope);
                                                                    b10.OpenComponent<ConfigurablePropertyCheckBox>(627);
                                                                    b10.AddComponentParameter(628, "Component", EditingComponent);
                                                                    b10.AddComponentParameter(629, "ElementId", elementId);
                                                                    b10.AddComponentParameter(630, "Enabled", EditingComponentEnabled);
                                                                    b10.AddComponentParameter(631, "ConfigurableProperty", property);
                                                                    b10.CloseComponent();
                                                                    b10.CloseElement();
                                                                }
                                                                else if (property.PropertyName == "DisplayDetails")
                                                                {
                                                                    // DisplayDetails is matched by name, and only after
                                                                    // the DisplayType checks above, so a DisplayDetails
                                                                    // property whose DisplayType is one of those four
                                                                    // takes that branch instead. When ListEnumType is
                                                                    // set, GetPropertyDataInfo(property) runs first. The
                                                                    // lists then read sourceData and selectedListItems,
                                                                    // the same fields the step-header lists use, and
                                                                    // changes go to SelectedValueChanged with an
                                                                    // information object whose options dictionary is
                                                                    // empty.
                                                                    var editComponentInformation = new EditingComponentInformation(EditingComponent, property, elementId, ZenlariaLocalizer[property.PropertyText].Value, new Dictionary<string, string>(), "k-label");
                                                                    if (property.ListEnumType != null)
                                                                    {
                                                                        GetPropertyDataInfo(property);
                                                                    }

                                                                    b10.OpenElement(632, "div");
                                                                    b10.AddAttribute(633, CssScope);
                                                                    b10.OpenComponent<DragAndDropLists<ListDataInfo>>(634);
                                                                    b10.AddComponentParameter(635, "Data", (IEnumerable<ListDataInfo>)sourceData);
                                                                    b10.AddComponentParameter(636, "Enabled", EditingComponentEnabled);
                                                                    b10.AddComponentParameter(637, "Value", (IEnumerable<ListDataInfo>)selectedListItems);
                                                                    b10.AddComponentParameter(638, "DisplayFieldName", "DisplayName");
                                                                    b10.AddComponentParameter(639, "ValueChanged", EventCallback.Factory.Create<IEnumerable<ListDataInfo>>(this, selected => SelectedValueChanged(selected, editComponentInformation)));
                                                                    b10.CloseComponent();
                                                                    b10.CloseElement();
                                                                }
                                                                else
                                                                {
                                                                    // Last branch. A DetailSelections property on an
                                                                    // IWorkflowHeaderV2 gets a HeaderDetailSelector,
                                                                    // independent of the multilingual rendering that
                                                                    // follows, so nothing here stops one property from
                                                                    // producing both. Each culture of a multilingual
                                                                    // property gets a TextBox or TextArea according to
                                                                    // DisplayType, hidden unless it is the selected
                                                                    // language. Any other display type still emits an
                                                                    // empty wrapper div per culture.
                                                                    if (property.PropertyName == "DetailSelections" && EditingComponent is IWorkflowHeaderV2 header)
                                                                    {
                                                                        b10.OpenComponent<HeaderDetailSelector>(640);
                                                                        b10.AddComponentParameter(641, "Enabled", EditingComponentEnabled);
                                                                        b10.AddComponentParameter(642, "PropertyConfiguration", property);
                                                                        b10.AddComponentParameter(643, "Header", header);
                                                                        b10.AddComponentParameter(644, "OnSelectionsChanged", EventCallback.Factory.Create<IWorkflowHeaderV2>(this, SelectedHeaderDetailsChanged));
                                                                        b10.CloseComponent();
                                                                    }

                                                                    if (isMultiLingualList)
                                                                    {
                                                                        // As in the LabelText branch, a null or empty value
                                                                        // is replaced with freshly initialized cultures and
                                                                        // written back to EditingComponent through
                                                                        // reflection. It is then passed to
                                                                        // EnsureMultilingualValueCultures before the
                                                                        // per-culture loop.
                                                                        object? propertyValues = property.PropertyInfo.GetValue(EditingComponent);
                                                                        if (propertyValues == null || !((List<MultiLingualValue>)propertyValues).Any())
                                                                        {
                                                                            propertyValues = LocalizationInformation.InitializeMultiLingualValues(ZenlariaLocalizer, null, null);
                                                                            property.PropertyInfo.SetValue(EditingComponent, propertyValues);
                                                                        }

                                                                        var valueList = (List<MultiLingualValue>)propertyValues;
                                                                        LocalizationInformation.EnsureMultilingualValueCultures(ZenlariaLocalizer, valueList, null, null);
                                                                        foreach (var multiLingualValue in valueList)
                                                                        {
                                                                            var cssClass = multiLingualValue.CultureName.Equals(SelectedLanguage) ? string.Empty : "hide ";
                                                                            cssClass += languageEditingClass;
                                                                            b10.OpenElement(645, "div");
                                                                            b10.AddAttribute(646, "class", "form-item " + cssClass);
                                                                            b10.AddAttribute(647, CssScope);
                                                                            // Text box and text area both receive the culture's
                                                                            // value, the visibility class, the component and the
                                                                            // property; no change callback is passed from here.
                                                                            if (property.DisplayType == ConfigurablePropertyDisplayType.TextBox)
                                                                            {
                                                                                b10.OpenComponent<ConfigurablePropertyTextBox>(648);
                                                                                b10.AddComponentParameter(649, "Class", cssClass);
                                                                                b10.AddComponentParameter(650, "Component", EditingComponent);
                                                                                b10.AddComponentParameter(651, "ConfigurableProperty", property);
                                                                                b10.AddComponentParameter(652, "Enabled", EditingComponentEnabled);
                                                                                b10.AddComponentParameter(653, "Id", elementId);
                                                                                b10.AddComponentParameter(654, "LabelValue", ZenlariaLocalizer[property.PropertyText].Value);
                                                                                b10.AddComponentParameter(655, "Value", multiLingualValue.Value);
                                                                                b10.CloseComponent();
                                                                            }
                                                                            else if (property.DisplayType == ConfigurablePropertyDisplayType.TextArea)
                                                                            {
                                                                                b10.OpenComponent<ConfigurablePropertyTextArea>(656);
                                                                                b10.AddComponentParameter(657, "Class", cssClass);
                                                                                b10.AddComponentParameter(658, "Component", EditingComponent);
                                                                                b10.AddComponentParameter(659, "ConfigurableProperty", property);
                                                                                b10.AddComponentParameter(660, "Enabled", EditingComponentEnabled);
                                                                                b10.AddComponentParameter(661, "Id", elementId);
                                                                                b10.AddComponentParameter(662, "LabelValue", ZenlariaLocalizer[property.PropertyText].Value);
                                                                                b10.AddComponentParameter(663, "Value", multiLingualValue.Value);
                                                                                b10.CloseComponent();
                                                                            }
                                                                            b10.CloseElement();
                                                                        }
                                                                    }

                                                                    // Advances once for each property that reached this
                                                                    // branch, whether or not anything was rendered for
                                                                    // it.
                                                                    index++;
                                                                }
                                                            }
                                                        }));
                                                        b9.CloseComponent();
                                                    }));
                                                    b8.CloseComponent();
                                                }

                                                b8.CloseElement();
                                                b8.CloseElement();
                                            }

                                            // The conditions section is shown for every selected
                                            // component. Its header always renders, and the body
                                            // appears while conditionsVisible is true. Inside the
                                            // body, the inclusion and active condition blocks each
                                            // have their own header and visibility flag.
                                            b8.OpenElement(664, "div");
                                            b8.AddAttribute(665, "class", "component");
                                            b8.AddAttribute(666, CssScope);
                                            b8.OpenComponent<ComponentHeader>(667);
                                            b8.AddComponentParameter(668, "HeaderType", HeaderType.Component);
                                            b8.AddComponentParameter(669, "Collapsible", true);
                                            b8.AddComponentParameter(670, "Enabled", EditingComponentEnabled);
                                            b8.AddComponentParameter(671, "OnToggleCollapse", EventCallback.Factory.Create<bool>(this, () => conditionsVisible = !conditionsVisible));
                                            b8.AddAttribute(672, "ChildContent", (RenderFragment)(b9 => b9.AddContent(673, ZenlariaLocalizer["workflow_definition_conditions_header"].Value)));
                                            b8.CloseComponent();

                                            if (conditionsVisible)
                                            {
                                                b8.OpenElement(674, "div");
                                                b8.AddAttribute(675, "class", "workflow-conditions");
                                                b8.AddAttribute(676, CssScope);
                                                b8.OpenComponent<TelerikFormGroupRenderer>(677);
                                                b8.AddComponentParameter(678, "Group", formGroups["Conditions"]);
                                                b8.AddAttribute(679, "Template", (RenderFragment<FormGroupRendererTemplateContext>)(conditionsContext => b9 =>
                                                {
                                                    b9.OpenElement(680, "div");
                                                    b9.AddAttribute(681, "class", "component");
                                                    b9.AddAttribute(682, CssScope);
                                                    b9.OpenComponent<ComponentHeader>(683);
                                                    b9.AddComponentParameter(684, "HeaderType", HeaderType.Component);
                                                    b9.AddComponentParameter(685, "Collapsible", true);
                                                    b9.AddComponentParameter(686, "Enabled", EditingComponentEnabled);
                                                    b9.AddComponentParameter(687, "OnToggleCollapse", EventCallback.Factory.Create<bool>(this, () => inclusionConditionsVisible = !inclusionConditionsVisible));
                                                    b9.AddAttribute(688, "ChildContent", (RenderFragment)(b10 =>
                                                    {
                                                        b10.AddContent(689, ZenlariaLocalizer["workflow_definition_component_inclusioncondition_label"].Value);
                                                        b10.AddMarkupContent(690, " ");
                                                        b10.OpenElement(691, "div");
                                                        b10.AddAttribute(692, CssScope);
                                                        b10.OpenElement(693, "span");
                                                        b10.AddAttribute(694, "id", "inclusioncondition_help");
                                                        b10.AddAttribute(695, CssScope);
                                                        b10.OpenComponent<TelerikFontIcon>(696);
                                                        b10.AddComponentParameter(697, "Icon", FontIcon.QuestionCircle);
                                                        b10.AddComponentParameter(698, "class", "clickable");
                                                        b10.CloseComponent();
                                                        b10.CloseElement();
                                                        b10.AddMarkupContent(699, " ");
                                                        // This help tooltip also finds its span by id,
                                                        // "#inclusioncondition_help", and renders its
                                                        // localized text as raw HTML through MarkupString.
                                                        b10.OpenComponent<TelerikTooltip>(700);
                                                        b10.AddComponentParameter(701, "TargetSelector", "#inclusioncondition_help");
                                                        b10.AddComponentParameter(702, "Position", TooltipPosition.Top);
                                                        b10.AddComponentParameter(703, "Class", "lms-telerik-tooltip");
                                                        b10.AddAttribute(704, "Template", (RenderFragment<TooltipTemplateContext>)(tooltipContext => b11 =>
                                                            b11.AddContent(705, new MarkupString(ZenlariaLocalizer["workflow_definition_component_inclusioncondition_tooltip"].Value))));
                                                        b10.CloseComponent();
                                                        b10.CloseElement();
                                                    }));
                                                    b9.CloseComponent();
                                                    // Inclusion condition editor, bound to
                                                    // EditingComponent.InclusionCondition and given this
                                                    // page as Definition. It is editable only when
                                                    // IsEditingLanguage is false and
                                                    // EditingComponentEnabled is true. The ValueChanged
                                                    // lambda reads EditingComponent when it fires, so a
                                                    // change lands on whichever component is selected at
                                                    // that moment.
                                                    if (inclusionConditionsVisible && EditingComponent != null)
                                                    {
                                                        b9.OpenComponent<ComponentConditionConfiguration>(706);
                                                        b9.AddComponentParameter(707, "Enabled", !IsEditingLanguage && EditingComponentEnabled);
                                                        b9.AddComponentParameter(708, "Definition", this);
                                                        b9.AddComponentParameter(709, "Value", EditingComponent.InclusionCondition);
                                                        b9.AddComponentParameter(710, "ValueChanged", EventCallback.Factory.Create<IWorkflowCondition>(this, v => EditingComponent.InclusionCondition = v));
                                                        b9.CloseComponent();
                                                    }
                                                    b9.CloseElement();
                                                    b9.AddMarkupContent(711, " ");

                                                    b9.OpenElement(712, "div");
                                                    b9.AddAttribute(713, "class", "component");
                                                    b9.AddAttribute(714, CssScope);
                                                    b9.OpenComponent<ComponentHeader>(715);
                                                    b9.AddComponentParameter(716, "HeaderType", HeaderType.Component);
                                                    b9.AddComponentParameter(717, "Collapsible", true);
                                                    b9.AddComponentParameter(718, "Enabled", EditingComponentEnabled);
                                                    b9.AddComponentParameter(719, "OnToggleCollapse", EventCallback.Factory.Create<bool>(this, () => enabledConditionsVisible = !enabledConditionsVisible));
                                                    b9.AddAttribute(720, "ChildContent", (RenderFragment)(b10 =>
                                                    {
                                                        b10.AddContent(721, ZenlariaLocalizer["workflow_definition_component_activecondition_label"].Value);
                                                        b10.AddMarkupContent(722, " ");
                                                        b10.OpenElement(723, "div");
                                                        b10.AddAttribute(724, CssScope);
                                                        b10.OpenElement(725, "span");
                                                        b10.AddAttribute(726, "id", "activecondition_help");
                                                        b10.AddAttribute(727, CssScope);
                                                        b10.OpenComponent<TelerikFontIcon>(728);
                                                        b10.AddComponentParameter(729, "Icon", FontIcon.QuestionCircle);
                                                        b10.AddComponentParameter(730, "class", "clickable");
                                                        b10.CloseComponent();
                                                        b10.CloseElement();
                                                        b10.AddMarkupContent(731, " ");
                                                        b10.OpenComponent<TelerikTooltip>(732);
                                                        b10.AddComponentParameter(733, "TargetSelector", "#activecondition_help");
                                                        b10.AddComponentParameter(734, "Position", TooltipPosition.Top);
                                                        b10.AddComponentParameter(735, "Class", "lms-telerik-tooltip");
                                                        b10.AddAttribute(736, "Template", (RenderFragment<TooltipTemplateContext>)(tooltipContext => b11 =>
                                                            b11.AddContent(737, new MarkupString(ZenlariaLocalizer["workflow_definition_component_activecondition_tooltip"].Value))));
                                                        b10.CloseComponent();
                                                        b10.CloseElement();
                                                    }));
                                                    b9.CloseComponent();
                                                    // Same arrangement for the active condition:
                                                    // ActiveCondition is read into the editor and
                                                    // written back through ValueChanged, with the same
                                                    // enabled rule and its own visibility flag.
                                                    if (enabledConditionsVisible && EditingComponent != null)
                                                    {
                                                        b9.OpenComponent<ComponentConditionConfiguration>(738);
                                                        b9.AddComponentParameter(739, "Enabled", !IsEditingLanguage && EditingComponentEnabled);
                                                        b9.AddComponentParameter(740, "Definition", this);
                                                        b9.AddComponentParameter(741, "Value", EditingComponent.ActiveCondition);
                                                        b9.AddComponentParameter(742, "ValueChanged", EventCallback.Factory.Create<IWorkflowCondition>(this, v => EditingComponent.ActiveCondition = v));
                                                        b9.CloseComponent();
                                                    }
                                                    b9.CloseElement();
                                                }));
                                                b8.CloseComponent();
                                                b8.CloseElement();
                                            }

                                            b8.CloseElement();
                                        }

                                        b8.CloseElement();
                                    }

                                    b8.CloseElement();
                                    b8.CloseElement();
                                }));
                                b7.CloseComponent();
                            }));
                            b6.CloseComponent();
                        }));
                        b5.CloseComponent();

                        // The controller tab renders only when both
                        // controllerConfigruationComponentType and workflow.Controller are
                        // non-null. Its title is the localized text for the key that
                        // WorkflowConfiguration.GetDisplayName returns. DynamicComponent creates
                        // the stored type and passes controllerConfigruationComponentTypeParams as
                        // parameters, so each key must match a parameter the type accepts, or the
                        // type must capture unmatched values, or rendering throws.
                        if (controllerConfigruationComponentType != null && workflow?.Controller != null)
                        {
                            b5.OpenComponent<TabStripTab>(743);
                            b5.AddComponentParameter(744, "Title", ZenlariaLocalizer[WorkflowConfiguration.GetDisplayName(workflow.Controller)].Value);
                            b5.AddAttribute(745, "ChildContent", (RenderFragment)(b6 =>
                            {
                                b6.OpenComponent<DynamicComponent>(746);
                                b6.AddComponentParameter(747, "Type", controllerConfigruationComponentType);
                                b6.AddComponentParameter(748, "Parameters", controllerConfigruationComponentTypeParams);
                                b6.CloseComponent();
                            }));
                            b5.CloseComponent();
                        }

                        // The Assignment Slots tab is always present; its title is a fixed string,
                        // and this component's AssignmentSlots collection is handed over through
                        // the Slots parameter.
                        b5.OpenComponent<TabStripTab>(749);
                        b5.AddComponentParameter(750, "Title", "Assignment Slots");
                        b5.AddAttribute(751, "ChildContent", (RenderFragment)(b6 =>
                        {
                            b6.OpenComponent<AssignmentSlots>(752);
                            b6.AddComponentParameter(753, "Slots", this.AssignmentSlots);
                            b6.CloseComponent();
                        }));
                        b5.CloseComponent();
                    }));
                    b4.CloseComponent();
                }));
                b3.CloseComponent();
            }));
            // Submit runs validation and then one of the two submit handlers. Save As and Cancel
            // are ButtonType.Button, so they call OpenSaveAs and CancelButton without validating
            // or submitting definition.
            b2.AddAttribute(754, "FormButtons", (RenderFragment)(b3 =>
            {
                b3.OpenComponent<TelerikButton>(755);
                b3.AddComponentParameter(756, "ButtonType", ButtonType.Submit);
                b3.AddComponentParameter(757, "ThemeColor", "primary");
                b3.AddAttribute(758, "ChildContent", (RenderFragment)(b4 => b4.AddContent(759, ZenlariaLocalizer["generic_submit_label"].Value)));
                b3.CloseComponent();
                b3.AddMarkupContent(760, " ");
                b3.OpenComponent<TelerikButton>(761);
                b3.AddComponentParameter(762, "ButtonType", ButtonType.Button);
                b3.AddComponentParameter(763, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, OpenSaveAs));
                b3.AddAttribute(764, "ChildContent", (RenderFragment)(b4 => b4.AddContent(765, ZenlariaLocalizer["workflow_definition_save_as"].Value)));
                b3.CloseComponent();
                b3.AddMarkupContent(766, " ");
                b3.OpenComponent<TelerikButton>(767);
                b3.AddComponentParameter(768, "ButtonType", ButtonType.Button);
                b3.AddComponentParameter(769, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, CancelButton));
                b3.AddAttribute(770, "ChildContent", (RenderFragment)(b4 => b4.AddContent(771, ZenlariaLocalizer["generic_cancel_label"].Value)));
                b3.CloseComponent();
            }));
            b2.CloseComponent();
            b2.CloseElement();
            b2.CloseElement();

            // The save-as dialog sits after the main form has closed, so its own submit cannot
            // reach the main form's handlers. It is modal, ignores overlay clicks, and shows while
            // showSaveAs is true. VisibleChanged writes the new state back, and the title-bar
            // Close action calls CancelSaveAs.
            b2.OpenComponent<TelerikWindow>(772);
            b2.AddComponentParameter(773, "Modal", true);
            b2.AddComponentParameter(774, "CloseOnOverlayClick", false);
            b2.AddComponentParameter(775, "Visible", showSaveAs);
            b2.AddComponentParameter(776, "VisibleChanged", EventCallback.Factory.Create<bool>(this, v => showSaveAs = v));
            b2.AddAttribute(777, "WindowTitle", (RenderFragment)(b3 => b3.AddContent(778, ZenlariaLocalizer["workflow_definition_save_as"].Value)));
            b2.AddAttribute(779, "WindowContent", (RenderFragment)(b3 =>
            {
                // A separate form bound to newDefinition, with its own DataAnnotationsValidator.
                // Only Name is edited, with its message shown inline, and a valid submit calls
                // SaveAs. No invalid-submit handler is set, so a failed check only shows the
                // message. Cancel calls CancelSaveAs, the same handler as the Close action.
                b3.OpenComponent<TelerikForm>(780);
                b3.AddComponentParameter(781, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, SaveAs));
                b3.AddComponentParameter(782, "Model", newDefinition);
                b3.AddAttribute(783, "FormValidation", (RenderFragment)(b4 =>
                {
                    b4.OpenComponent<DataAnnotationsValidator>(784);
                    b4.CloseComponent();
                }));
                b3.AddAttribute(785, "FormItems", (RenderFragment)(b4 =>
                {
                    b4.OpenComponent<FormItem>(786);
                    b4.AddComponentParameter(787, "Field", "Name");
                    b4.AddAttribute(788, "Template", (RenderFragment)(b5 =>
                    {
                        b5.OpenElement(789, "label");
                        b5.AddAttribute(790, "for", "workflow-type");
                        b5.AddAttribute(791, "class", "k-label k-form-label");
                        b5.AddAttribute(792, CssScope);
                        b5.AddContent(793, ZenlariaLocalizer["generic_name_label"].Value);
                        b5.CloseElement();
                        b5.AddMarkupContent(794, " ");
                        b5.OpenComponent<TelerikTextBox>(795);
                        b5.AddComponentParameter(796, "Value", newDefinition.Name);
                        b5.AddComponentParameter(797, "ValueChanged", EventCallback.Factory.Create<string>(this, v => newDefinition.Name = v));
                        b5.AddComponentParameter(798, "ValueExpression", (Expression<Func<string>>)(() => newDefinition.Name));
                        b5.CloseComponent();
                        b5.AddMarkupContent(799, " ");
                        b5.OpenComponent<TelerikValidationMessage<string>>(800);
                        b5.AddComponentParameter(801, "For", (Expression<Func<string>>)(() => newDefinition.Name));
                        b5.CloseComponent();
                    }));
                    b4.CloseComponent();
                }));
                b3.AddAttribute(802, "FormButtons", (RenderFragment)(b4 =>
                {
                    b4.OpenComponent<TelerikButton>(803);
                    b4.AddComponentParameter(804, "ButtonType", ButtonType.Submit);
                    b4.AddComponentParameter(805, "ThemeColor", "primary");
                    b4.AddAttribute(806, "ChildContent", (RenderFragment)(b5 => b5.AddContent(807, ZenlariaLocalizer["workflow_definition_save_as"].Value)));
                    b4.CloseComponent();
                    b4.AddMarkupContent(808, " ");
                    b4.OpenComponent<TelerikButton>(809);
                    b4.AddComponentParameter(810, "ButtonType", ButtonType.Button);
                    b4.AddComponentParameter(811, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, CancelSaveAs));
                    b4.AddAttribute(812, "ChildContent", (RenderFragment)(b5 => b5.AddContent(813, ZenlariaLocalizer["generic_cancel_label"].Value)));
                    b4.CloseComponent();
                }));
                b3.CloseComponent();
            }));
            b2.AddAttribute(814, "WindowActions", (RenderFragment)(b3 =>
            {
                b3.OpenComponent<WindowAction>(815);
                b3.AddComponentParameter(816, "Name", "Close");
                b3.AddComponentParameter(817, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, CancelSaveAs));
                b3.CloseComponent();
            }));
            b2.CloseComponent();
        }));
        builder.CloseComponent();
    }
}
