// Stand-in for Telerik UI for Blazor: buttons, button groups, toggle and drop-down buttons, and the
// icon components (font, SVG, generic).
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Telerik.FontIcons;
using Telerik.SvgIcons;

namespace Telerik.Blazor.Components
{
    public class TelerikButton : TelerikComponentBase
    {
        [Parameter] public ButtonType ButtonType { get; set; } = ButtonType.Submit;
        [Parameter] public RenderFragment ChildContent { get; set; }
        [Parameter] public string Class { get; set; }
        [Parameter] public bool Enabled { get; set; } = true;
        [Parameter] public string FillMode { get; set; }
        [Parameter] public object Icon { get; set; }
        [Parameter] public string Id { get; set; }
        [Parameter] public EventCallback<MouseEventArgs> OnClick { get; set; }
        [Parameter] public string Size { get; set; }
        [Parameter] public string ThemeColor { get; set; }
        [Parameter] public string Title { get; set; }
        [Parameter] public bool Visible { get; set; } = true;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            if (!Visible)
            {
                return;
            }
            builder.OpenElement(0, "button");
            AddAdditional(builder, 1);
            builder.AddAttribute(2, "type", ButtonType switch { ButtonType.Submit => "submit", ButtonType.Reset => "reset", _ => "button" });
            builder.AddAttribute(3, "id", Id);
            builder.AddAttribute(4, "title", Title);
            builder.AddAttribute(5, "class", Css("k-button", string.IsNullOrEmpty(FillMode) ? null : $"k-button-{FillMode.ToLowerInvariant()}",
                string.IsNullOrEmpty(Size) ? null : $"k-button-{Size}", string.IsNullOrEmpty(ThemeColor) ? null : $"k-button-{ThemeColor}",
                Enabled ? null : "k-disabled", Class));
            builder.AddAttribute(6, "disabled", !Enabled);
            builder.AddAttribute(7, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ClickAsync));
            builder.OpenRegion(8);
            IconRenderer.Render(builder, Icon);
            builder.CloseRegion();
            builder.AddContent(9, ChildContent);
            builder.CloseElement();
        }

        private Task ClickAsync(MouseEventArgs args) => Enabled ? OnClick.InvokeAsync(args) : Task.CompletedTask;
    }

    public class TelerikButtonGroup : TelerikComponentBase
    {
        private readonly List<ButtonGroupToggleButton> buttons = new();

        [Parameter] public RenderFragment ChildContent { get; set; }
        [Parameter] public string Class { get; set; }
        [Parameter] public bool Enabled { get; set; } = true;
        [Parameter] public ButtonGroupSelectionMode SelectionMode { get; set; } = ButtonGroupSelectionMode.Single;

        internal void Register(ButtonGroupToggleButton button) => buttons.Add(button);
        internal void Unregister(ButtonGroupToggleButton button) => buttons.Remove(button);

        /// <summary>In single selection a newly selected button deselects the others.</summary>
        internal async Task SelectedAsync(ButtonGroupToggleButton selected)
        {
            if (SelectionMode != ButtonGroupSelectionMode.Single)
            {
                return;
            }
            foreach (var other in buttons.Where(b => b != selected && b.Selected).ToList())
            {
                await other.SetSelectedAsync(false);
            }
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            AddAdditional(builder, 1);
            builder.AddAttribute(2, "class", Css("k-button-group", Enabled ? null : "k-disabled", Class));
            builder.AddAttribute(3, "role", "group");
            builder.OpenComponent<CascadingValue<TelerikButtonGroup>>(4);
            builder.AddComponentParameter(5, "Value", this);
            builder.AddComponentParameter(6, "IsFixed", true);
            builder.AddComponentParameter(7, "ChildContent", ChildContent);
            builder.CloseComponent();
            builder.CloseElement();
        }
    }

    public class ButtonGroupToggleButton : TelerikComponentBase, IDisposable
    {
        [CascadingParameter] public TelerikButtonGroup Group { get; set; }
        [Parameter] public RenderFragment ChildContent { get; set; }
        [Parameter] public string Class { get; set; }
        [Parameter] public bool Enabled { get; set; } = true;
        [Parameter] public object Icon { get; set; }
        [Parameter] public EventCallback<MouseEventArgs> OnClick { get; set; }
        [Parameter] public bool Selected { get; set; }
        [Parameter] public EventCallback<bool> SelectedChanged { get; set; }

        protected override void OnInitialized()
        {
            base.OnInitialized();
            Group?.Register(this);
        }

        internal async Task SetSelectedAsync(bool selected)
        {
            Selected = selected;
            await SelectedChanged.InvokeAsync(selected);
            StateHasChanged();
        }

        private async Task ClickAsync(MouseEventArgs args)
        {
            if (!Enabled || Group?.Enabled == false)
            {
                return;
            }
            var single = Group?.SelectionMode != ButtonGroupSelectionMode.Multiple;
            var selected = single && Group != null ? true : !Selected;
            if (selected != Selected)
            {
                await SetSelectedAsync(selected);
            }
            if (selected && Group != null)
            {
                await Group.SelectedAsync(this);
            }
            await OnClick.InvokeAsync(args);
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            var enabled = Enabled && Group?.Enabled != false;
            builder.OpenElement(0, "button");
            AddAdditional(builder, 1);
            builder.AddAttribute(2, "type", "button");
            builder.AddAttribute(3, "class", Css("k-button", "k-toggle-button", Selected ? "k-selected" : null, enabled ? null : "k-disabled", Class));
            builder.AddAttribute(4, "aria-pressed", Selected ? "true" : "false");
            builder.AddAttribute(5, "disabled", !enabled);
            builder.AddAttribute(6, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ClickAsync));
            IconRenderer.Render(builder, Icon);
            builder.AddContent(7, ChildContent);
            builder.CloseElement();
        }

        public void Dispose() => Group?.Unregister(this);
    }

    public class TelerikToggleButton : TelerikComponentBase
    {
        [Parameter] public RenderFragment ChildContent { get; set; }
        [Parameter] public string Class { get; set; }
        [Parameter] public bool Enabled { get; set; } = true;
        [Parameter] public object Icon { get; set; }
        [Parameter] public EventCallback<MouseEventArgs> OnClick { get; set; }
        [Parameter] public bool Selected { get; set; }
        [Parameter] public EventCallback<bool> SelectedChanged { get; set; }
        [Parameter] public string Title { get; set; }

        private async Task ClickAsync(MouseEventArgs args)
        {
            if (!Enabled)
            {
                return;
            }
            Selected = !Selected;
            await SelectedChanged.InvokeAsync(Selected);
            await OnClick.InvokeAsync(args);
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "button");
            AddAdditional(builder, 1);
            builder.AddAttribute(2, "type", "button");
            builder.AddAttribute(3, "class", Css("k-button", "k-toggle-button", Selected ? "k-selected" : null, Class));
            builder.AddAttribute(4, "aria-pressed", Selected ? "true" : "false");
            builder.AddAttribute(5, "disabled", !Enabled);
            builder.AddAttribute(6, "title", Title);
            builder.AddAttribute(7, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ClickAsync));
            IconRenderer.Render(builder, Icon);
            builder.AddContent(8, ChildContent);
            builder.CloseElement();
        }
    }

    public class TelerikDropDownButton : TelerikComponentBase
    {
        internal bool Open { get; private set; }

        [Parameter] public RenderFragment ChildContent { get; set; }
        [Parameter] public string Class { get; set; }
        [Parameter] public bool Enabled { get; set; } = true;
        [Parameter] public object Icon { get; set; }
        [Parameter] public string Size { get; set; }
        [Parameter] public string ThemeColor { get; set; }
        [Parameter] public string FillMode { get; set; }
        [Parameter] public RenderFragment DropDownButtonContent { get; set; }
        [Parameter] public RenderFragment DropDownButtonItems { get; set; }
        [Parameter] public RenderFragment DropDownButtonSettings { get; set; }

        internal void Close()
        {
            Open = false;
            StateHasChanged();
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            AddAdditional(builder, 1);
            builder.AddAttribute(2, "class", Css("k-dropdown-button", Class));
            builder.OpenElement(3, "button");
            builder.AddAttribute(4, "type", "button");
            // FillMode is accepted but left out of this button's classes in this stub, whereas
            // Telerik styles the drop-down button by its fill mode.
            builder.AddAttribute(5, "class", Css("k-button", string.IsNullOrEmpty(Size) ? null : $"k-button-{Size}", string.IsNullOrEmpty(ThemeColor) ? null : $"k-button-{ThemeColor}"));
            builder.AddAttribute(6, "disabled", !Enabled);
            builder.AddAttribute(7, "aria-expanded", Open ? "true" : "false");
            // In this stub the popup opens and closes only through this button, or closes after an
            // item is clicked; Telerik also closes it when the user clicks outside the popup.
            builder.AddAttribute(8, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => Open = !Open));
            IconRenderer.Render(builder, Icon);
            builder.AddContent(9, DropDownButtonContent);
            builder.AddContent(10, ChildContent);
            builder.CloseElement();
            builder.AddContent(11, DropDownButtonSettings);
            if (Open)
            {
                builder.OpenElement(12, "ul");
                builder.AddAttribute(13, "class", "k-menu-group k-popup");
                builder.OpenComponent<CascadingValue<TelerikDropDownButton>>(14);
                builder.AddComponentParameter(15, "Value", this);
                builder.AddComponentParameter(16, "IsFixed", true);
                builder.AddComponentParameter(17, "ChildContent", DropDownButtonItems);
                builder.CloseComponent();
                builder.CloseElement();
            }
            builder.CloseElement();
        }
    }

    public class DropDownButtonItem : TelerikComponentBase
    {
        [CascadingParameter] public TelerikDropDownButton Owner { get; set; }
        [Parameter] public RenderFragment ChildContent { get; set; }
        [Parameter] public string Class { get; set; }
        [Parameter] public bool Enabled { get; set; } = true;
        [Parameter] public object Icon { get; set; }
        [Parameter] public EventCallback<MouseEventArgs> OnClick { get; set; }

        private async Task ClickAsync(MouseEventArgs args)
        {
            if (!Enabled)
            {
                return;
            }
            await OnClick.InvokeAsync(args);
            Owner?.Close();
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "li");
            AddAdditional(builder, 1);
            builder.AddAttribute(2, "class", Css("k-item", Enabled ? null : "k-disabled", Class));
            builder.OpenElement(3, "button");
            builder.AddAttribute(4, "type", "button");
            builder.AddAttribute(5, "class", "k-link k-menu-link");
            builder.AddAttribute(6, "disabled", !Enabled);
            builder.AddAttribute(7, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ClickAsync));
            IconRenderer.Render(builder, Icon);
            builder.AddContent(8, ChildContent);
            builder.CloseElement();
            builder.CloseElement();
        }
    }

    /// <summary>Popup settings of the drop-down button; the plain popup shows at once.</summary>
    public class DropDownButtonPopupSettings : TelerikComponentBase
    {
        [Parameter] public int AnimationDuration { get; set; }
        [Parameter] public string Height { get; set; }
        [Parameter] public string Width { get; set; }

        /// <summary>
        /// In this stub, Height, Width and AnimationDuration are accepted but ignored and nothing
        /// is rendered; in Telerik these settings size the drop-down popup and set its animation.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder) { }
    }

    public class TelerikFontIcon : TelerikComponentBase
    {
        [Parameter] public FontIcon? Icon { get; set; }
        [Parameter] public string Class { get; set; }
        [Parameter] public string ThemeColor { get; set; }
        [Parameter] public string Size { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
            => IconRenderer.Render(builder, Icon, Css(string.IsNullOrEmpty(Size) ? null : $"k-icon-{Size}", Class), ThemeColor, AdditionalAttributes);
    }

    public class TelerikSvgIcon : TelerikComponentBase
    {
        [Parameter] public ISvgIcon Icon { get; set; }
        [Parameter] public string Class { get; set; }
        [Parameter] public string ThemeColor { get; set; }
        [Parameter] public string Size { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
            => IconRenderer.Render(builder, Icon, Css(string.IsNullOrEmpty(Size) ? null : $"k-icon-{Size}", Class), ThemeColor, AdditionalAttributes);
    }
}

namespace Telerik.Blazor.Components.Common.Icon
{
    public class TelerikIcon : TelerikComponentBase
    {
        [Parameter] public object Icon { get; set; }
        [Parameter] public string Class { get; set; }
        [Parameter] public string ThemeColor { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
            => IconRenderer.Render(builder, Icon, Class, ThemeColor, AdditionalAttributes);
    }
}
