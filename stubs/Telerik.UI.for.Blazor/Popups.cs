// Stand-in for Telerik UI for Blazor: dialog, window, tooltip, notification, media query, loaders,
// progress bars and the root component.
using System.Globalization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;

namespace Telerik.Blazor.Components
{
    /// <summary>Loads the stand-in's JavaScript module; a missing JS runtime leaves the feature off.</summary>
    internal static class StandInScript
    {
        public const string Path = "./_content/Telerik.UI.for.Blazor/telerik-standin.js";

        public static async Task<IJSObjectReference> CallAsync(IJSRuntime js, string function, params object[] args)
        {
            try
            {
                await using var module = await js.InvokeAsync<IJSObjectReference>("import", Path);
                return await module.InvokeAsync<IJSObjectReference>(function, args);
            }
            catch (Exception)
            {
                // No browser script here (prerendering, a test host without JS): the feature stays off.
                return null;
            }
        }

        public static async Task DisposeAsync(IJSObjectReference handle)
        {
            if (handle == null)
            {
                return;
            }
            try
            {
                await handle.InvokeVoidAsync("dispose");
                await handle.DisposeAsync();
            }
            catch (Exception ex) when (ex is JSException or JSDisconnectedException or InvalidOperationException or TaskCanceledException)
            {
            }
        }
    }

    public class TelerikDialog : TelerikComponentBase
    {
        [Parameter] public bool Visible { get; set; }
        [Parameter] public EventCallback<bool> VisibleChanged { get; set; }
        [Parameter] public string Title { get; set; }
        [Parameter] public string Width { get; set; }
        [Parameter] public string Height { get; set; }
        [Parameter] public string Class { get; set; }
        [Parameter] public bool ShowCloseButton { get; set; } = true;
        [Parameter] public bool CloseOnOverlayClick { get; set; }
        [Parameter] public DialogButtonsLayout ButtonsLayout { get; set; } = DialogButtonsLayout.Stretch;
        [Parameter] public RenderFragment DialogTitle { get; set; }
        [Parameter] public RenderFragment DialogContent { get; set; }
        [Parameter] public RenderFragment DialogButtons { get; set; }
        [Parameter] public RenderFragment ChildContent { get; set; }

        /// <summary>Renders the dialog again (its content may have changed outside its parameters).</summary>
        public void Refresh() => base.Refresh();

        private async Task CloseAsync()
        {
            Visible = false;
            await VisibleChanged.InvokeAsync(false);
            StateHasChanged();
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            if (!Visible)
            {
                return;
            }
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "k-dialog-wrapper");
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "k-overlay");
            if (CloseOnOverlayClick)
            {
                builder.AddAttribute(4, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, CloseAsync));
            }
            builder.CloseElement();
            builder.OpenElement(5, "div");
            AddAdditional(builder, 6);
            builder.AddAttribute(7, "class", Css("k-window k-dialog", Class));
            builder.AddAttribute(8, "role", "dialog");
            builder.AddAttribute(9, "aria-modal", "true");
            builder.AddAttribute(10, "style", Style(("width", Width), ("height", Height)));
            if (Title != null || DialogTitle != null || ShowCloseButton)
            {
                builder.OpenElement(11, "div");
                builder.AddAttribute(12, "class", "k-window-titlebar k-dialog-titlebar");
                builder.OpenElement(13, "span");
                builder.AddAttribute(14, "class", "k-window-title k-dialog-title");
                builder.AddContent(15, Title);
                builder.AddContent(16, DialogTitle);
                builder.CloseElement();
                if (ShowCloseButton)
                {
                    builder.OpenElement(17, "button");
                    builder.AddAttribute(18, "type", "button");
                    builder.AddAttribute(19, "class", "k-button k-window-titlebar-action");
                    builder.AddAttribute(20, "aria-label", "Close");
                    builder.AddAttribute(21, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, CloseAsync));
                    IconRenderer.Render(builder, "x");
                    builder.CloseElement();
                }
                builder.CloseElement();
            }
            builder.OpenElement(22, "div");
            builder.AddAttribute(23, "class", "k-window-content k-dialog-content");
            builder.AddContent(24, DialogContent);
            builder.AddContent(25, ChildContent);
            builder.CloseElement();
            if (DialogButtons != null)
            {
                builder.OpenElement(26, "div");
                builder.AddAttribute(27, "class", $"k-actions k-dialog-actions k-actions-{ButtonsLayout.ToString().ToLowerInvariant()}");
                builder.AddContent(28, DialogButtons);
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.CloseElement();
        }
    }

    public enum WindowState { Default, Minimized, Maximized }

    public class TelerikWindow : TelerikComponentBase
    {
        [Parameter] public bool Visible { get; set; }
        [Parameter] public EventCallback<bool> VisibleChanged { get; set; }
        [Parameter] public string Width { get; set; }
        [Parameter] public string Height { get; set; }
        [Parameter] public string MaxHeight { get; set; }
        [Parameter] public string MinWidth { get; set; }
        [Parameter] public string Top { get; set; }
        [Parameter] public string Left { get; set; }
        [Parameter] public string Class { get; set; }
        [Parameter] public bool Centered { get; set; }
        [Parameter] public bool Modal { get; set; }
        /// <summary>
        /// Resizable and Draggable are accepted but never read here, so this window can be neither
        /// resized nor dragged, unlike Telerik's Window, which lets the user resize or drag it when
        /// these are on.
        /// </summary>
        [Parameter] public bool Resizable { get; set; }
        [Parameter] public bool Draggable { get; set; }
        [Parameter] public bool CloseOnOverlayClick { get; set; }
        [Parameter] public WindowState State { get; set; }
        [Parameter] public EventCallback<WindowState> StateChanged { get; set; }
        [Parameter] public RenderFragment WindowTitle { get; set; }
        [Parameter] public RenderFragment WindowContent { get; set; }
        [Parameter] public RenderFragment WindowActions { get; set; }
        [Parameter] public RenderFragment WindowFooter { get; set; }

        internal async Task CloseAsync()
        {
            Visible = false;
            await VisibleChanged.InvokeAsync(false);
            StateHasChanged();
        }

        internal async Task ToggleStateAsync(WindowState state)
        {
            State = State == state ? WindowState.Default : state;
            await StateChanged.InvokeAsync(State);
            StateHasChanged();
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            if (!Visible)
            {
                return;
            }
            if (Modal)
            {
                builder.OpenElement(0, "div");
                builder.AddAttribute(1, "class", "k-overlay");
                if (CloseOnOverlayClick)
                {
                    builder.AddAttribute(2, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, CloseAsync));
                }
                builder.CloseElement();
            }
            var maximized = State == WindowState.Maximized;
            // A window given no Top or Left opens centred, above its modal overlay.
            var centered = Centered || (Top == null && Left == null);
            var style = maximized
                ? "position: fixed; top: 0; left: 0; width: 100%; height: 100%;"
                : Style(("width", Width), ("height", Height), ("max-height", MaxHeight), ("min-width", MinWidth),
                    ("top", centered ? "50%" : Top), ("left", centered ? "50%" : Left), ("transform", centered ? "translate(-50%, -50%)" : null),
                    ("position", centered || Top != null || Left != null ? "fixed" : null), ("overflow", "auto"));
            builder.OpenElement(3, "div");
            AddAdditional(builder, 4);
            builder.AddAttribute(5, "class", Css("k-window", centered ? "k-centered" : null, maximized ? "k-window-maximized" : null, State == WindowState.Minimized ? "k-window-minimized" : null, Class));
            builder.AddAttribute(6, "role", "dialog");
            builder.AddAttribute(7, "style", style);
            builder.OpenElement(8, "div");
            builder.AddAttribute(9, "class", "k-window-titlebar");
            builder.OpenElement(10, "span");
            builder.AddAttribute(11, "class", "k-window-title");
            builder.AddContent(12, WindowTitle);
            builder.CloseElement();
            builder.OpenElement(13, "div");
            builder.AddAttribute(14, "class", "k-window-titlebar-actions");
            builder.OpenComponent<CascadingValue<TelerikWindow>>(15);
            builder.AddComponentParameter(16, "Value", this);
            builder.AddComponentParameter(17, "IsFixed", true);
            builder.AddComponentParameter(18, "ChildContent", WindowActions);
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();
            if (State != WindowState.Minimized)
            {
                builder.OpenElement(19, "div");
                builder.AddAttribute(20, "class", "k-window-content");
                builder.AddContent(21, WindowContent);
                builder.CloseElement();
                if (WindowFooter != null)
                {
                    builder.OpenElement(22, "div");
                    builder.AddAttribute(23, "class", "k-window-actions");
                    builder.AddContent(24, WindowFooter);
                    builder.CloseElement();
                }
            }
            builder.CloseElement();
        }
    }

    /// <summary>A title bar button of a window; Close/Minimize/Maximize do their work unless OnClick is given.</summary>
    public class WindowAction : TelerikComponentBase
    {
        [CascadingParameter] public TelerikWindow Window { get; set; }
        [Parameter] public string Name { get; set; }
        [Parameter] public string Title { get; set; }
        [Parameter] public bool Hidden { get; set; }
        [Parameter] public object Icon { get; set; }
        [Parameter] public EventCallback<MouseEventArgs> OnClick { get; set; }

        private Task ClickAsync(MouseEventArgs args)
        {
            if (OnClick.HasDelegate)
            {
                return OnClick.InvokeAsync(args);
            }
            return Name switch
            {
                "Close" => Window?.CloseAsync() ?? Task.CompletedTask,
                "Minimize" => Window?.ToggleStateAsync(WindowState.Minimized) ?? Task.CompletedTask,
                "Maximize" => Window?.ToggleStateAsync(WindowState.Maximized) ?? Task.CompletedTask,
                _ => Task.CompletedTask,
            };
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            if (Hidden)
            {
                return;
            }
            builder.OpenElement(0, "button");
            AddAdditional(builder, 1);
            builder.AddAttribute(2, "type", "button");
            builder.AddAttribute(3, "class", "k-button k-window-titlebar-action");
            builder.AddAttribute(4, "title", Title ?? Name);
            builder.AddAttribute(5, "aria-label", Title ?? Name);
            builder.AddAttribute(6, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ClickAsync));
            IconRenderer.Render(builder, Icon ?? (Name switch { "Close" => "x", "Minimize" => "window-minimize", "Maximize" => "window-maximize", _ => IconRenderer.Kebab(Name ?? "action") }));
            builder.CloseElement();
        }
    }

    public class TooltipTemplateContext
    {
        public Dictionary<string, string> DataAttributes { get; set; } = new();
        public string Title { get; set; }
    }

    /// <summary>Shows its template next to any element matching TargetSelector, on hover or click.</summary>
    public class TelerikTooltip : TelerikComponentBase, IAsyncDisposable
    {
        private readonly string tooltipId = "tooltip-" + Guid.NewGuid().ToString("N");
        private DotNetObjectReference<TelerikTooltip> self;
        private IJSObjectReference handle;
        private string attachedSelector;
        private TooltipTemplateContext shown;
        private double left, top, width, height;

        [Inject] private IJSRuntime JS { get; set; }
        [Parameter] public string TargetSelector { get; set; }
        [Parameter] public TooltipPosition Position { get; set; } = TooltipPosition.Top;
        [Parameter] public TooltipShowEvent ShowOn { get; set; } = TooltipShowEvent.Hover;
        [Parameter] public string Class { get; set; }
        [Parameter] public string Width { get; set; }
        [Parameter] public string Height { get; set; }
        [Parameter] public RenderFragment<TooltipTemplateContext> Template { get; set; }

        [JSInvokable]
        public void ShowFor(Dictionary<string, string> data, string title, double x, double y, double w, double h)
        {
            shown = new TooltipTemplateContext { DataAttributes = data ?? new(), Title = title };
            (left, top, width, height) = (x, y, w, h);
            StateHasChanged();
        }

        [JSInvokable]
        public void HideTooltip()
        {
            shown = null;
            StateHasChanged();
        }

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (attachedSelector != TargetSelector && !string.IsNullOrEmpty(TargetSelector))
            {
                await StandInScript.DisposeAsync(handle);
                self ??= DotNetObjectReference.Create(this);
                attachedSelector = TargetSelector;
                handle = await StandInScript.CallAsync(JS, "attachTooltip", self, TargetSelector, ShowOn == TooltipShowEvent.Click ? "click" : "hover", tooltipId);
            }
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            if (shown == null)
            {
                return;
            }
            var (x, y, transform) = Position switch
            {
                TooltipPosition.Bottom => (left + width / 2, top + height + 6, "translateX(-50%)"),
                TooltipPosition.Left => (left - 6, top + height / 2, "translate(-100%, -50%)"),
                TooltipPosition.Right => (left + width + 6, top + height / 2, "translateY(-50%)"),
                _ => (left + width / 2, top - 6, "translate(-50%, -100%)"),
            };
            builder.OpenElement(0, "div");
            AddAdditional(builder, 1);
            builder.AddAttribute(2, "id", tooltipId);
            builder.AddAttribute(3, "role", "tooltip");
            builder.AddAttribute(4, "class", Css("k-tooltip", $"k-tooltip-{Position.ToString().ToLowerInvariant()}", Class));
            builder.AddAttribute(5, "style", string.Create(CultureInfo.InvariantCulture,
                $"position: absolute; z-index: 20000; left: {x}px; top: {y}px; transform: {transform};") + Style(("width", Width), ("height", Height)));
            builder.OpenElement(6, "div");
            builder.AddAttribute(7, "class", "k-tooltip-content");
            if (Template != null)
            {
                builder.AddContent(8, Template(shown));
            }
            else
            {
                builder.AddContent(9, shown.Title);
            }
            builder.CloseElement();
            builder.CloseElement();
        }

        public async ValueTask DisposeAsync()
        {
            await StandInScript.DisposeAsync(handle);
            self?.Dispose();
        }
    }

    public class NotificationModel
    {
        public string Text { get; set; }
        public string ThemeColor { get; set; }
        public int CloseAfter { get; set; } = 5000;
        public bool Closable { get; set; } = true;
        public bool ShowIcon { get; set; } = true;
        public object Icon { get; set; }
    }

    /// <summary>Shows the models given to Show until they close (after CloseAfter ms, by the user, or Hide).</summary>
    public class TelerikNotification : TelerikComponentBase
    {
        private readonly List<NotificationModel> shown = new();

        [Parameter] public string Class { get; set; }
        [Parameter] public AnimationType AnimationType { get; set; } = AnimationType.Fade;
        [Parameter] public NotificationHorizontalPosition HorizontalPosition { get; set; } = NotificationHorizontalPosition.Right;
        [Parameter] public NotificationVerticalPosition VerticalPosition { get; set; } = NotificationVerticalPosition.Bottom;
        [Parameter] public RenderFragment<NotificationModel> Template { get; set; }

        public void Show(NotificationModel model)
        {
            if (model == null)
            {
                return;
            }
            lock (shown)
            {
                shown.Add(model);
            }
            if (model.CloseAfter > 0)
            {
                _ = HideLaterAsync(model);
            }
            Refresh();
        }

        private async Task HideLaterAsync(NotificationModel model)
        {
            await Task.Delay(model.CloseAfter);
            Hide(model);
        }

        public void Hide(NotificationModel model)
        {
            lock (shown)
            {
                shown.Remove(model);
            }
            Refresh();
        }

        public void HideAll()
        {
            lock (shown)
            {
                shown.Clear();
            }
            Refresh();
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            List<NotificationModel> models;
            lock (shown)
            {
                models = shown.ToList();
            }
            var vertical = VerticalPosition == NotificationVerticalPosition.Top ? "top: 1em;" : "bottom: 1em;";
            var horizontal = HorizontalPosition switch
            {
                NotificationHorizontalPosition.Left => "left: 1em;",
                NotificationHorizontalPosition.Center => "left: 50%; transform: translateX(-50%);",
                _ => "right: 1em;",
            };
            builder.OpenElement(0, "div");
            AddAdditional(builder, 1);
            builder.AddAttribute(2, "class", Css("k-notification-group", Class));
            builder.AddAttribute(3, "style", $"position: fixed; z-index: 30000; {vertical} {horizontal}");
            foreach (var model in models)
            {
                builder.OpenElement(4, "div");
                builder.SetKey(model);
                builder.AddAttribute(5, "role", "alert");
                builder.AddAttribute(6, "class", Css("k-notification", string.IsNullOrEmpty(model.ThemeColor) ? null : $"k-notification-{model.ThemeColor}",
                    AnimationType == AnimationType.None ? null : $"k-animation-{IconRenderer.Kebab(AnimationType.ToString())}"));
                if (model.ShowIcon)
                {
                    IconRenderer.Render(builder, model.Icon ?? (model.ThemeColor switch { "success" => "check-outline", "error" => "x-outline", "warning" => "exclamation-circle", _ => "info-circle" }), "k-notification-status");
                }
                builder.OpenElement(7, "div");
                builder.AddAttribute(8, "class", "k-notification-content");
                if (Template != null)
                {
                    builder.AddContent(9, Template(model));
                }
                else
                {
                    builder.AddContent(10, model.Text);
                }
                builder.CloseElement();
                if (model.Closable)
                {
                    builder.OpenElement(11, "button");
                    builder.AddAttribute(12, "type", "button");
                    builder.AddAttribute(13, "class", "k-notification-actions k-button");
                    builder.AddAttribute(14, "aria-label", "Close");
                    builder.AddAttribute(15, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => Hide(model)));
                    IconRenderer.Render(builder, "x");
                    builder.CloseElement();
                }
                builder.CloseElement();
            }
            builder.CloseElement();
        }
    }

    /// <summary>Raises OnChange with whether the media query matches, now and whenever that changes.</summary>
    public class TelerikMediaQuery : TelerikComponentBase, IAsyncDisposable
    {
        private DotNetObjectReference<TelerikMediaQuery> self;
        private IJSObjectReference handle;
        private string watched;

        [Inject] private IJSRuntime JS { get; set; }
        [Parameter] public string Media { get; set; }
        [Parameter] public EventCallback<bool> OnChange { get; set; }

        [JSInvokable]
        public Task MediaChanged(bool matches) => OnChange.InvokeAsync(matches);

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (watched != Media && !string.IsNullOrEmpty(Media))
            {
                await StandInScript.DisposeAsync(handle);
                self ??= DotNetObjectReference.Create(this);
                watched = Media;
                handle = await StandInScript.CallAsync(JS, "watchMedia", self, Media);
            }
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder) { }

        public async ValueTask DisposeAsync()
        {
            await StandInScript.DisposeAsync(handle);
            self?.Dispose();
        }
    }

    public class TelerikLoader : TelerikComponentBase
    {
        [Parameter] public LoaderType Type { get; set; } = LoaderType.Pulsing;
        [Parameter] public string Size { get; set; }
        [Parameter] public string ThemeColor { get; set; }
        [Parameter] public string Class { get; set; }
        [Parameter] public bool Visible { get; set; } = true;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            if (!Visible)
            {
                return;
            }
            LoaderMarkup.Render(builder, Type, Size, ThemeColor, Css(Class), AdditionalAttributes);
        }
    }

    internal static class LoaderMarkup
    {
        public static void Render(RenderTreeBuilder builder, LoaderType type, string size, string themeColor, string cssClass, IReadOnlyDictionary<string, object> attributes)
        {
            builder.OpenRegion(0);
            builder.OpenElement(0, "div");
            builder.AddMultipleAttributes(1, attributes);
            builder.AddAttribute(2, "role", "status");
            builder.AddAttribute(3, "aria-label", "Loading");
            builder.AddAttribute(4, "class", string.Join(" ", new[] { "k-loader", $"k-loader-{IconRenderer.Kebab(type.ToString())}",
                string.IsNullOrEmpty(size) ? null : $"k-loader-{size}", string.IsNullOrEmpty(themeColor) ? null : $"k-loader-{themeColor}", cssClass }.Where(c => !string.IsNullOrEmpty(c))));
            for (var i = 0; i < 3; i++)
            {
                builder.OpenElement(5, "span");
                builder.AddAttribute(6, "class", "k-loader-segment");
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.CloseRegion();
        }
    }

    public class TelerikLoaderContainer : TelerikComponentBase
    {
        [Parameter] public bool Visible { get; set; } = true;
        [Parameter] public string Text { get; set; } = "Loading...";
        [Parameter] public string Size { get; set; }
        [Parameter] public string Class { get; set; }
        [Parameter] public string OverlayThemeColor { get; set; } = "dark";
        [Parameter] public string ThemeColor { get; set; }
        [Parameter] public LoaderType LoaderType { get; set; } = LoaderType.Pulsing;
        [Parameter] public LoaderPosition LoaderPosition { get; set; } = LoaderPosition.Top;
        [Parameter] public RenderFragment Template { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            if (!Visible)
            {
                return;
            }
            builder.OpenElement(0, "div");
            AddAdditional(builder, 1);
            builder.AddAttribute(2, "class", Css("k-loader-container", $"k-loader-{LoaderPosition.ToString().ToLowerInvariant()}", Class));
            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", Css("k-loader-container-overlay", string.IsNullOrEmpty(OverlayThemeColor) ? null : $"k-overlay-{OverlayThemeColor}"));
            builder.CloseElement();
            builder.OpenElement(5, "div");
            builder.AddAttribute(6, "class", "k-loader-container-inner");
            if (Template != null)
            {
                builder.AddContent(7, Template);
            }
            else
            {
                LoaderMarkup.Render(builder, LoaderType, Size, ThemeColor, null, null);
                if (!string.IsNullOrEmpty(Text))
                {
                    builder.OpenElement(8, "div");
                    builder.AddAttribute(9, "class", "k-loader-container-label");
                    builder.AddContent(10, Text);
                    builder.CloseElement();
                }
            }
            builder.CloseElement();
            builder.CloseElement();
        }
    }

    public class ProgressBarLabelTemplateContext
    {
        public double Value { get; set; }
    }

    public class TelerikProgressBar : TelerikComponentBase
    {
        [Parameter] public double Value { get; set; }
        [Parameter] public double Max { get; set; } = 100;
        [Parameter] public bool Indeterminate { get; set; }
        [Parameter] public string Class { get; set; }
        [Parameter] public RenderFragment ChildContent { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            var percent = Max <= 0 ? 0 : Math.Clamp(Value / Max * 100, 0, 100);
            builder.OpenElement(0, "div");
            AddAdditional(builder, 1);
            builder.AddAttribute(2, "class", Css("k-progressbar", Indeterminate ? "k-progressbar-indeterminate" : null, Class));
            builder.AddAttribute(3, "role", "progressbar");
            builder.AddAttribute(4, "aria-valuemin", "0");
            builder.AddAttribute(5, "aria-valuemax", Max.ToString(CultureInfo.InvariantCulture));
            if (!Indeterminate)
            {
                builder.AddAttribute(6, "aria-valuenow", Value.ToString(CultureInfo.InvariantCulture));
            }
            builder.AddAttribute(7, "style", "position: relative;");
            builder.OpenElement(8, "div");
            builder.AddAttribute(9, "class", "k-progressbar-value k-selected");
            builder.AddAttribute(10, "style", string.Create(CultureInfo.InvariantCulture, $"width: {(Indeterminate ? 100 : percent)}%;"));
            builder.CloseElement();
            builder.OpenComponent<CascadingValue<TelerikProgressBar>>(11);
            builder.AddComponentParameter(12, "Value", this);
            builder.AddComponentParameter(13, "ChildContent", ChildContent);
            builder.CloseComponent();
            builder.CloseElement();
        }
    }

    /// <summary>The label of the progress bar it sits in, showing the bar's value.</summary>
    public class ProgressBarLabel : TelerikComponentBase
    {
        [CascadingParameter] public TelerikProgressBar Bar { get; set; }
        [Parameter] public bool Visible { get; set; } = true;
        [Parameter] public ProgressBarLabelPosition Position { get; set; } = ProgressBarLabelPosition.End;
        [Parameter] public RenderFragment<ProgressBarLabelTemplateContext> Template { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            if (!Visible || Bar == null)
            {
                return;
            }
            var context = new ProgressBarLabelTemplateContext { Value = Bar.Value };
            builder.OpenElement(0, "span");
            AddAdditional(builder, 1);
            builder.AddAttribute(2, "class", $"k-progress-status k-progress-{Position.ToString().ToLowerInvariant()}");
            builder.AddAttribute(3, "style", $"position: absolute; top: 0; {Position switch { ProgressBarLabelPosition.Start => "left: 0.5em;", ProgressBarLabelPosition.Center => "left: 50%; transform: translateX(-50%);", _ => "right: 0.5em;" }}");
            if (Template != null)
            {
                builder.AddContent(4, Template(context));
            }
            else
            {
                builder.AddContent(5, context.Value.ToString(CultureInfo.CurrentCulture));
            }
            builder.CloseElement();
        }
    }

    public class TelerikChunkProgressBar : TelerikComponentBase
    {
        [Parameter] public int ChunkCount { get; set; } = 5;
        [Parameter] public double Max { get; set; } = 100;
        [Parameter] public double Value { get; set; }
        [Parameter] public string Class { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            var count = Math.Max(1, ChunkCount);
            var filled = Max <= 0 ? 0 : (int)Math.Round(Math.Clamp(Value / Max, 0, 1) * count);
            builder.OpenElement(0, "div");
            AddAdditional(builder, 1);
            builder.AddAttribute(2, "class", Css("k-chunk-progressbar", Class));
            builder.AddAttribute(3, "role", "progressbar");
            builder.AddAttribute(4, "aria-valuemax", Max.ToString(CultureInfo.InvariantCulture));
            builder.AddAttribute(5, "aria-valuenow", Value.ToString(CultureInfo.InvariantCulture));
            builder.OpenElement(6, "ul");
            builder.AddAttribute(7, "class", "k-progressbar-chunks");
            builder.AddAttribute(8, "style", "display: flex; gap: 2px; list-style: none; padding: 0;");
            for (var i = 0; i < count; i++)
            {
                builder.OpenElement(9, "li");
                builder.AddAttribute(10, "class", i < filled ? "k-progressbar-chunk k-selected" : "k-progressbar-chunk");
                builder.AddAttribute(11, "style", "flex: 1;");
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.CloseElement();
        }
    }

    /// <summary>Root of the app's Telerik components: links the stand-in's stylesheet and holds the app.</summary>
    public class TelerikRootComponent : TelerikComponentBase
    {
        /// <summary>The stand-in's own stylesheet (popups over the page etc.), linked by the root component.</summary>
        public const string StylesheetPath = "_content/Telerik.UI.for.Blazor/telerik-standin.css";

        [Parameter] public RenderFragment ChildContent { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            AddAdditional(builder, 1);
            builder.AddAttribute(2, "class", "k-root telerik-blazor");
            builder.OpenElement(3, "link");
            builder.AddAttribute(4, "rel", "stylesheet");
            builder.AddAttribute(5, "href", StylesheetPath);
            builder.CloseElement();
            builder.AddContent(6, ChildContent);
            builder.CloseElement();
        }
    }
}
