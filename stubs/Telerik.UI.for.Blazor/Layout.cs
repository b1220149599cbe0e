// Stand-in for Telerik UI for Blazor: drawer, menu, tab strip, splitter, stack and grid layouts, cards
// and the PDF viewer.
using System.Collections;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace Telerik.Blazor.Components
{
    /// <summary>A side panel listing its items (through Template, or by each item's Text), beside DrawerContent.</summary>
    public class TelerikDrawer<TItem> : TelerikComponentBase
    {
        [Parameter] public IEnumerable<TItem> Data { get; set; }
        [Parameter] public bool Expanded { get; set; }
        [Parameter] public EventCallback<bool> ExpandedChanged { get; set; }
        [Parameter] public bool MiniMode { get; set; }
        [Parameter] public DrawerMode Mode { get; set; } = DrawerMode.Overlay;
        [Parameter] public string Class { get; set; }
        [Parameter] public string Width { get; set; } = "240px";
        [Parameter] public TItem SelectedItem { get; set; }
        [Parameter] public EventCallback<TItem> SelectedItemChanged { get; set; }
        [Parameter] public RenderFragment<IEnumerable<TItem>> Template { get; set; }
        [Parameter] public RenderFragment<TItem> ItemTemplate { get; set; }
        [Parameter] public RenderFragment DrawerContent { get; set; }

        public async Task ToggleAsync() => await SetExpandedAsync(!Expanded);
        public Task ExpandAsync() => SetExpandedAsync(true);
        public Task CollapseAsync() => SetExpandedAsync(false);

        private async Task SetExpandedAsync(bool expanded)
        {
            Expanded = expanded;
            await ExpandedChanged.InvokeAsync(expanded);
            Refresh();
        }

        private async Task SelectAsync(TItem item)
        {
            SelectedItem = item;
            await SelectedItemChanged.InvokeAsync(item);
            if (Mode == DrawerMode.Overlay && Expanded)
            {
                await SetExpandedAsync(false);
            }
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            var items = Data?.ToList() ?? new List<TItem>();
            builder.OpenElement(0, "div");
            AddAdditional(builder, 1);
            builder.AddAttribute(2, "class", Css("k-drawer-container", Mode == DrawerMode.Push ? "k-drawer-push" : "k-drawer-overlay", Expanded ? "k-drawer-expanded" : null, MiniMode ? "k-drawer-mini" : null, Class));
            builder.AddAttribute(3, "style", "display: flex;");
            if (Mode == DrawerMode.Overlay && Expanded)
            {
                builder.OpenElement(4, "div");
                builder.AddAttribute(5, "class", "k-overlay");
                builder.AddAttribute(6, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => SetExpandedAsync(false)));
                builder.CloseElement();
            }
            if (Expanded || MiniMode)
            {
                builder.OpenElement(7, "div");
                builder.AddAttribute(8, "class", "k-drawer k-drawer-start");
                builder.AddAttribute(9, "style", Style(("width", Expanded ? Width : null), ("position", Mode == DrawerMode.Overlay && Expanded ? "fixed" : null), ("z-index", Mode == DrawerMode.Overlay ? "10001" : null)));
                builder.OpenElement(10, "div");
                builder.AddAttribute(11, "class", "k-drawer-wrapper");
                if (Template != null)
                {
                    builder.AddContent(12, Template(items));
                }
                else
                {
                    builder.OpenElement(13, "ul");
                    builder.AddAttribute(14, "class", "k-drawer-items");
                    foreach (var item in items)
                    {
                        builder.OpenElement(15, "li");
                        builder.AddAttribute(16, "class", Css("k-drawer-item", EqualityComparer<TItem>.Default.Equals(item, SelectedItem) ? "k-selected" : null));
                        builder.AddAttribute(17, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => SelectAsync(item)));
                        if (ItemTemplate != null)
                        {
                            builder.AddContent(18, ItemTemplate(item));
                        }
                        else
                        {
                            IconRenderer.Render(builder, ItemReader.GetValue(item, "Icon"));
                            if (Expanded)
                            {
                                builder.OpenElement(19, "span");
                                builder.AddAttribute(20, "class", "k-item-text");
                                builder.AddContent(21, ItemReader.GetText(item, "Text"));
                                builder.CloseElement();
                            }
                        }
                        builder.CloseElement();
                    }
                    builder.CloseElement();
                }
                builder.CloseElement();
                builder.CloseElement();
            }
            builder.OpenElement(22, "div");
            builder.AddAttribute(23, "class", "k-drawer-content");
            builder.AddAttribute(24, "style", "flex: 1; min-width: 0;");
            builder.AddContent(25, DrawerContent);
            builder.CloseElement();
            builder.CloseElement();
        }
    }

    /// <summary>A menu listing its items (ItemTemplate or each item's Text) with their child Items nested.</summary>
    public class TelerikMenu<TItem> : TelerikComponentBase
    {
        [Parameter] public IEnumerable<TItem> Data { get; set; }
        [Parameter] public RenderFragment<TItem> ItemTemplate { get; set; }
        [Parameter] public string TextField { get; set; } = "Text";
        [Parameter] public string ItemsField { get; set; } = "Items";
        [Parameter] public string UrlField { get; set; } = "Url";
        [Parameter] public string Class { get; set; }
        [Parameter] public EventCallback<TItem> OnClick { get; set; }

        private void RenderItems(RenderTreeBuilder builder, IEnumerable<TItem> items, bool root)
        {
            builder.OpenElement(0, "ul");
            if (root)
            {
                AddAdditional(builder, 1);
            }
            builder.AddAttribute(2, "class", root ? Css("k-menu k-menu-horizontal", Class) : "k-menu-group");
            builder.AddAttribute(3, "role", root ? "menubar" : "menu");
            foreach (var item in items)
            {
                builder.OpenElement(4, "li");
                builder.AddAttribute(5, "class", "k-item k-menu-item");
                builder.AddAttribute(6, "role", "menuitem");
                builder.OpenElement(7, "span");
                builder.AddAttribute(8, "class", "k-link k-menu-link");
                builder.AddAttribute(9, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => OnClick.InvokeAsync(item)));
                if (ItemTemplate != null)
                {
                    builder.AddContent(10, ItemTemplate(item));
                }
                else
                {
                    var url = ItemReader.GetText(item, UrlField);
                    if (!string.IsNullOrEmpty(url) && ItemReader.GetValue(item, UrlField) != null)
                    {
                        builder.OpenElement(11, "a");
                        builder.AddAttribute(12, "href", url);
                        builder.AddContent(13, ItemReader.GetText(item, TextField));
                        builder.CloseElement();
                    }
                    else
                    {
                        builder.AddContent(14, ItemReader.GetText(item, TextField));
                    }
                }
                builder.CloseElement();
                if (ItemReader.GetValue(item, ItemsField) is IEnumerable children and not string)
                {
                    var childItems = children.OfType<TItem>().ToList();
                    if (childItems.Count > 0)
                    {
                        builder.OpenRegion(15);
                        RenderItems(builder, childItems, false);
                        builder.CloseRegion();
                    }
                }
                builder.CloseElement();
            }
            builder.CloseElement();
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder) => RenderItems(builder, Data ?? Enumerable.Empty<TItem>(), true);
    }

    public class TelerikTabStrip : TelerikComponentBase
    {
        private readonly List<TabStripTab> tabs = new();

        [Parameter] public int ActiveTabIndex { get; set; }
        [Parameter] public EventCallback<int> ActiveTabIndexChanged { get; set; }
        [Parameter] public string Class { get; set; }
        [Parameter] public RenderFragment ChildContent { get; set; }
        [Parameter] public RenderFragment TabStripTabs { get; set; }

        internal void Register(TabStripTab tab)
        {
            if (!tabs.Contains(tab))
            {
                tabs.Add(tab);
                Refresh();
            }
        }

        internal void Unregister(TabStripTab tab)
        {
            if (tabs.Remove(tab))
            {
                Refresh();
            }
        }

        internal bool IsActive(TabStripTab tab) => tabs.IndexOf(tab) == Math.Clamp(ActiveTabIndex, 0, Math.Max(0, tabs.Count - 1));

        private async Task ActivateAsync(int index)
        {
            if (index == ActiveTabIndex)
            {
                return;
            }
            ActiveTabIndex = index;
            await ActiveTabIndexChanged.InvokeAsync(index);
            foreach (var tab in tabs)
            {
                tab.Refresh();
            }
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            AddAdditional(builder, 1);
            builder.AddAttribute(2, "class", Css("k-tabstrip k-tabstrip-top", Class));
            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "k-tabstrip-items-wrapper");
            builder.OpenElement(5, "ul");
            builder.AddAttribute(6, "class", "k-tabstrip-items k-reset");
            builder.AddAttribute(7, "role", "tablist");
            for (var i = 0; i < tabs.Count; i++)
            {
                var index = i;
                var tab = tabs[i];
                var active = IsActive(tab);
                builder.OpenElement(8, "li");
                builder.SetKey(tab);
                builder.AddAttribute(9, "class", Css("k-item", active ? "k-active" : null, tab.Disabled ? "k-disabled" : null));
                builder.AddAttribute(10, "role", "tab");
                builder.AddAttribute(11, "aria-selected", active ? "true" : "false");
                if (!tab.Disabled)
                {
                    builder.AddAttribute(12, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ActivateAsync(index)));
                }
                builder.OpenElement(13, "span");
                builder.AddAttribute(14, "class", "k-link");
                builder.AddContent(15, tab.Title);
                builder.AddContent(16, tab.HeaderTemplate);
                builder.CloseElement();
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.CloseElement();
            builder.OpenComponent<CascadingValue<TelerikTabStrip>>(17);
            builder.AddComponentParameter(18, "Value", this);
            builder.AddComponentParameter(19, "IsFixed", true);
            builder.AddComponentParameter(20, "ChildContent", (RenderFragment)(b =>
            {
                b.AddContent(0, TabStripTabs);
                b.AddContent(1, ChildContent);
            }));
            builder.CloseComponent();
            builder.CloseElement();
        }
    }

    /// <summary>A tab: registers with its tab strip and shows its content while active.</summary>
    public class TabStripTab : TelerikComponentBase, IDisposable
    {
        [CascadingParameter] public TelerikTabStrip TabStrip { get; set; }
        [Parameter] public string Title { get; set; }
        [Parameter] public bool Disabled { get; set; }
        [Parameter] public RenderFragment HeaderTemplate { get; set; }
        [Parameter] public RenderFragment ChildContent { get; set; }

        protected override void OnInitialized()
        {
            base.OnInitialized();
            TabStrip?.Register(this);
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            if (TabStrip != null && !TabStrip.IsActive(this))
            {
                return;
            }
            builder.OpenElement(0, "div");
            AddAdditional(builder, 1);
            builder.AddAttribute(2, "class", "k-tabstrip-content k-active");
            builder.AddAttribute(3, "role", "tabpanel");
            builder.AddContent(4, ChildContent);
            builder.CloseElement();
        }

        public void Dispose() => TabStrip?.Unregister(this);
    }

    public class TelerikSplitter : TelerikComponentBase
    {
        [Parameter] public string Width { get; set; }
        [Parameter] public string Height { get; set; }
        [Parameter] public string Class { get; set; }
        [Parameter] public SplitterOrientation Orientation { get; set; } = SplitterOrientation.Horizontal;
        [Parameter] public RenderFragment SplitterPanes { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            AddAdditional(builder, 1);
            builder.AddAttribute(2, "class", Css("k-splitter", Orientation == SplitterOrientation.Horizontal ? "k-splitter-horizontal" : "k-splitter-vertical", Class));
            builder.AddAttribute(3, "style", Style(("display", "flex"), ("flex-direction", Orientation == SplitterOrientation.Horizontal ? "row" : "column"), ("width", Width), ("height", Height)));
            builder.AddContent(4, SplitterPanes);
            builder.CloseElement();
        }
    }

    public class SplitterPane : TelerikComponentBase
    {
        private bool collapsed;

        [Parameter] public string Class { get; set; }
        [Parameter] public string Size { get; set; }
        [Parameter] public string Min { get; set; }
        [Parameter] public string Max { get; set; }
        [Parameter] public bool Collapsible { get; set; }
        [Parameter] public bool Collapsed { get; set; }
        [Parameter] public EventCallback<bool> CollapsedChanged { get; set; }
        /// <summary>
        /// Min, Max and Resizable are accepted but never read in this stub, and TelerikSplitter
        /// draws no split bar, so panes cannot be dragged to a new size; in Telerik UI for Blazor,
        /// resizable panes are resized by dragging the split bar, within their Min and Max.
        /// </summary>
        [Parameter] public bool Resizable { get; set; } = true;
        [Parameter] public RenderFragment ChildContent { get; set; }

        protected override void OnParametersSet() => collapsed = Collapsed;

        private async Task ToggleAsync()
        {
            collapsed = !collapsed;
            await CollapsedChanged.InvokeAsync(collapsed);
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            AddAdditional(builder, 1);
            builder.AddAttribute(2, "class", Css("k-pane", collapsed ? "k-pane-collapsed" : null, Class));
            builder.AddAttribute(3, "style", collapsed ? "flex: 0 0 auto;" : string.IsNullOrEmpty(Size) ? "flex: 1 1 0; overflow: auto;" : $"flex: 0 0 {Size}; overflow: auto;");
            if (Collapsible)
            {
                builder.OpenElement(4, "button");
                builder.AddAttribute(5, "type", "button");
                builder.AddAttribute(6, "class", "k-button k-collapse-prev");
                builder.AddAttribute(7, "aria-label", collapsed ? "Expand" : "Collapse");
                builder.AddAttribute(8, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ToggleAsync));
                builder.AddContent(9, collapsed ? "›" : "‹");
                builder.CloseElement();
            }
            if (!collapsed)
            {
                builder.AddContent(10, ChildContent);
            }
            builder.CloseElement();
        }
    }

    public class TelerikStackLayout : TelerikComponentBase
    {
        [Parameter] public StackLayoutOrientation Orientation { get; set; } = StackLayoutOrientation.Horizontal;
        [Parameter] public string Width { get; set; }
        [Parameter] public string Height { get; set; }
        [Parameter] public string Spacing { get; set; }
        [Parameter] public string Class { get; set; }
        [Parameter] public RenderFragment ChildContent { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            AddAdditional(builder, 1);
            builder.AddAttribute(2, "class", Css("k-stack-layout", Orientation == StackLayoutOrientation.Horizontal ? "k-hstack" : "k-vstack", Class));
            builder.AddAttribute(3, "style", Style(("display", "flex"), ("flex-direction", Orientation == StackLayoutOrientation.Horizontal ? "row" : "column"), ("gap", Spacing), ("width", Width), ("height", Height)));
            builder.AddContent(4, ChildContent);
            builder.CloseElement();
        }
    }

    /// <summary>A CSS grid whose columns and rows register through GridLayoutColumn/GridLayoutRow.</summary>
    public class TelerikGridLayout : TelerikComponentBase
    {
        private readonly List<GridLayoutColumn> columns = new();
        private readonly List<GridLayoutRow> rows = new();

        [Parameter] public string ColumnSpacing { get; set; }
        [Parameter] public string RowSpacing { get; set; }
        [Parameter] public string Width { get; set; }
        [Parameter] public string Height { get; set; }
        [Parameter] public string Class { get; set; }
        [Parameter] public RenderFragment GridLayoutColumns { get; set; }
        [Parameter] public RenderFragment GridLayoutRows { get; set; }
        [Parameter] public RenderFragment GridLayoutItems { get; set; }

        internal void Register(GridLayoutColumn column) { columns.Add(column); Refresh(); }
        internal void Unregister(GridLayoutColumn column) { columns.Remove(column); Refresh(); }
        internal void Register(GridLayoutRow row) { rows.Add(row); Refresh(); }
        internal void Unregister(GridLayoutRow row) { rows.Remove(row); Refresh(); }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<CascadingValue<TelerikGridLayout>>(0);
            builder.AddComponentParameter(1, "Value", this);
            builder.AddComponentParameter(2, "IsFixed", true);
            builder.AddComponentParameter(3, "ChildContent", (RenderFragment)(b =>
            {
                b.AddContent(0, GridLayoutColumns);
                b.AddContent(1, GridLayoutRows);
                b.OpenElement(2, "div");
                b.AddMultipleAttributes(3, AdditionalAttributes);
                b.AddAttribute(4, "class", Css("k-grid-layout", Class));
                b.AddAttribute(5, "style", Style(("display", "grid"),
                    ("grid-template-columns", columns.Count == 0 ? null : string.Join(" ", columns.Select(c => string.IsNullOrEmpty(c.Width) ? "1fr" : c.Width.TrimEnd(';')))),
                    ("grid-template-rows", rows.Count == 0 ? null : string.Join(" ", rows.Select(r => string.IsNullOrEmpty(r.Height) ? "auto" : r.Height.TrimEnd(';')))),
                    ("column-gap", ColumnSpacing), ("row-gap", RowSpacing), ("width", Width), ("height", Height)));
                b.AddContent(6, GridLayoutItems);
                b.CloseElement();
            }));
            builder.CloseComponent();
        }
    }

    public class GridLayoutColumn : TelerikComponentBase, IDisposable
    {
        [CascadingParameter] public TelerikGridLayout Layout { get; set; }
        [Parameter] public string Width { get; set; }

        protected override void OnInitialized()
        {
            base.OnInitialized();
            Layout?.Register(this);
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder) { }

        public void Dispose() => Layout?.Unregister(this);
    }

    public class GridLayoutRow : TelerikComponentBase, IDisposable
    {
        [CascadingParameter] public TelerikGridLayout Layout { get; set; }
        [Parameter] public string Height { get; set; }

        protected override void OnInitialized()
        {
            base.OnInitialized();
            Layout?.Register(this);
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder) { }

        public void Dispose() => Layout?.Unregister(this);
    }

    public class GridLayoutItem : TelerikComponentBase
    {
        [Parameter] public int? Row { get; set; }
        [Parameter] public int? Column { get; set; }
        [Parameter] public int? RowSpan { get; set; }
        [Parameter] public int? ColumnSpan { get; set; }
        [Parameter] public string Class { get; set; }
        [Parameter] public RenderFragment ChildContent { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            AddAdditional(builder, 1);
            builder.AddAttribute(2, "class", Css("k-grid-layout-item", Class));
            builder.AddAttribute(3, "style", Style(
                ("grid-row", Row.HasValue ? $"{Row} / span {RowSpan ?? 1}" : RowSpan.HasValue ? $"span {RowSpan}" : null),
                ("grid-column", Column.HasValue ? $"{Column} / span {ColumnSpan ?? 1}" : ColumnSpan.HasValue ? $"span {ColumnSpan}" : null)));
            builder.AddContent(4, ChildContent);
            builder.CloseElement();
        }
    }

    /// <summary>Base of the card parts: a div with a class and content.</summary>
    public abstract class CardPartBase : TelerikComponentBase
    {
        [Parameter] public string Class { get; set; }
        [Parameter] public RenderFragment ChildContent { get; set; }

        protected abstract string Element { get; }
        protected abstract string PartCss { get; }
        protected virtual string PartStyle => null;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, Element);
            AddAdditional(builder, 1);
            builder.AddAttribute(2, "class", Css(PartCss, Class));
            builder.AddAttribute(3, "style", PartStyle);
            builder.AddContent(4, ChildContent);
            builder.CloseElement();
        }
    }

    public class TelerikCard : CardPartBase
    {
        [Parameter] public string Width { get; set; }
        [Parameter] public string Height { get; set; }
        protected override string Element => "div";
        protected override string PartCss => "k-card";
        protected override string PartStyle => Style(("width", Width), ("height", Height));
    }

    public class CardHeader : CardPartBase
    {
        protected override string Element => "div";
        protected override string PartCss => "k-card-header";
    }

    public class CardTitle : CardPartBase
    {
        protected override string Element => "h5";
        protected override string PartCss => "k-card-title";
    }

    public class CardSubTitle : CardPartBase
    {
        protected override string Element => "h6";
        protected override string PartCss => "k-card-subtitle";
    }

    public class CardBody : CardPartBase
    {
        protected override string Element => "div";
        protected override string PartCss => "k-card-body";
    }

    public class CardSeparator : TelerikComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "hr");
            AddAdditional(builder, 1);
            builder.AddAttribute(2, "class", "k-card-separator");
            builder.CloseElement();
        }
    }

    public class CardImage : TelerikComponentBase
    {
        [Parameter] public string Src { get; set; }
        [Parameter] public string Class { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "img");
            AddAdditional(builder, 1);
            builder.AddAttribute(2, "class", Css("k-card-image", Class));
            builder.AddAttribute(3, "src", Src);
            builder.AddAttribute(4, "alt", string.Empty);
            builder.CloseElement();
        }
    }

    public class PdfViewerDownloadEventArgs
    {
        public string FileName { get; set; }
        public bool IsCancelled { get; set; }
    }

    /// <summary>Shows the PDF bytes in the browser's own viewer, with a download link.</summary>
    public class TelerikPdfViewer : TelerikComponentBase
    {
        [Parameter] public byte[] Data { get; set; }
        [Parameter] public string Height { get; set; }
        [Parameter] public string Width { get; set; }
        [Parameter] public string Class { get; set; }
        [Parameter] public EventCallback<PdfViewerDownloadEventArgs> OnDownload { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            var url = Data == null || Data.Length == 0 ? null : "data:application/pdf;base64," + Convert.ToBase64String(Data);
            builder.OpenElement(0, "div");
            AddAdditional(builder, 1);
            builder.AddAttribute(2, "class", Css("k-pdf-viewer", Class));
            builder.AddAttribute(3, "style", Style(("height", Height), ("width", Width), ("display", "flex"), ("flex-direction", "column")));
            if (url != null)
            {
                builder.OpenElement(4, "div");
                builder.AddAttribute(5, "class", "k-toolbar");
                builder.OpenElement(6, "a");
                builder.AddAttribute(7, "class", "k-button");
                builder.AddAttribute(8, "href", url);
                builder.AddAttribute(9, "download", "Document.pdf");
                // Whatever the OnDownload handler sets on FileName or IsCancelled is not read back
                // in this stub: the link always downloads as Document.pdf and the browser follows
                // it anyway. In Telerik UI for Blazor, the handler can rename or cancel the
                // download.
                builder.AddAttribute(10, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => OnDownload.InvokeAsync(new PdfViewerDownloadEventArgs { FileName = "Document.pdf" })));
                builder.AddContent(11, "Download");
                builder.CloseElement();
                builder.CloseElement();
                builder.OpenElement(12, "object");
                builder.AddAttribute(13, "data", url);
                builder.AddAttribute(14, "type", "application/pdf");
                builder.AddAttribute(15, "style", "flex: 1; width: 100%; min-height: 300px;");
                builder.CloseElement();
            }
            builder.CloseElement();
        }
    }
}
