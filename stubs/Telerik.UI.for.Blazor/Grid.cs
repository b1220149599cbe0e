// Stand-in for Telerik UI for Blazor: grid, tree list, list view and pager. They page through Data
// (in memory) or through OnRead (the caller's page and Total); columns show their Field's value
// (DisplayFormat, nested "A.B" fields) or their Template, and register with their table through a
// cascading value.
using System.Collections;
using System.Globalization;
using System.Reflection;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Telerik.DataSource;

namespace Telerik.Blazor.Components
{
    /// <summary>What columns, command buttons and settings ask of the table (grid or tree list) they sit in.</summary>
    public interface ITableOwner
    {
        void Register(TableColumnBase column);
        void Unregister(TableColumnBase column);
        void Refresh();
        Task CommandAsync(string command, object item);
        bool IsSelected(object item);
        Task ToggleSelectedAsync(object item);
        Task SelectAllAsync(bool selected);
        bool AllSelected { get; }
        void ApplySetting(object setting);
    }

    /// <summary>The row a cell's content belongs to, cascaded to command buttons.</summary>
    public class TableRowContext
    {
        public object Item { get; set; }
        public ITableOwner Owner { get; set; }
        public bool InEdit { get; set; }
    }

    /// <summary>Base of every column kind: registers with its table and renders header, cell and footer.</summary>
    public abstract class TableColumnBase : TelerikComponentBase, IDisposable
    {
        private string signature;

        [CascadingParameter] public ITableOwner Owner { get; set; }
        [Parameter] public string Title { get; set; }
        [Parameter] public string Width { get; set; }
        [Parameter] public bool? Visible { get; set; }
        [Parameter] public RenderFragment HeaderTemplate { get; set; }

        internal virtual string SortField => null;
        internal virtual string FilterField => null;

        protected override void OnInitialized()
        {
            base.OnInitialized();
            Owner?.Register(this);
        }

        protected override void OnParametersSet()
        {
            var current = $"{Title}|{Width}|{Visible}|{Signature}";
            if (signature != null && signature != current)
            {
                Owner?.Refresh();
            }
            signature = current;
        }

        protected virtual string Signature => string.Empty;

        internal virtual void RenderHeader(RenderTreeBuilder builder)
        {
            if (HeaderTemplate != null)
            {
                builder.AddContent(0, HeaderTemplate);
            }
            else
            {
                builder.AddContent(1, Title);
            }
        }

        internal abstract void RenderCell(RenderTreeBuilder builder, TableRowContext row);

        internal virtual bool HasFooter => false;

        internal virtual void RenderFooter(RenderTreeBuilder builder, IEnumerable<object> items) { }

        internal virtual string CellClass(object item) => null;

        protected override void BuildRenderTree(RenderTreeBuilder builder) { }

        public void Dispose() => Owner?.Unregister(this);
    }

    /// <summary>Context of a column footer: the aggregates of the column's field over the shown data.</summary>
    public class GridFooterTemplateContext
    {
        public object Sum { get; set; }
        public object Count { get; set; }
        public object Average { get; set; }
        public object Min { get; set; }
        public object Max { get; set; }
    }

    public class GridColumn : TableColumnBase
    {
        [Parameter] public string Field { get; set; }
        [Parameter] public string DisplayFormat { get; set; }
        [Parameter] public Type FieldType { get; set; }
        [Parameter] public bool Editable { get; set; } = true;
        [Parameter] public bool Sortable { get; set; } = true;
        [Parameter] public bool Filterable { get; set; } = true;
        [Parameter] public RenderFragment<object> Template { get; set; }
        [Parameter] public RenderFragment<object> EditorTemplate { get; set; }
        [Parameter] public RenderFragment<GridFooterTemplateContext> FooterTemplate { get; set; }
        [Parameter] public Action<GridCellRenderEventArgs> OnCellRender { get; set; }

        internal override string SortField => Sortable ? Field : null;
        internal override string FilterField => Filterable ? Field : null;
        protected override string Signature => $"{Field}|{DisplayFormat}";

        internal override void RenderCell(RenderTreeBuilder builder, TableRowContext row)
        {
            if (row.InEdit && Editable && (EditorTemplate != null || !string.IsNullOrEmpty(Field)))
            {
                if (EditorTemplate != null)
                {
                    builder.AddContent(0, EditorTemplate(row.Item));
                }
                else
                {
                    CellEditor.Render(builder, row.Item, Field);
                }
                return;
            }
            if (Template != null)
            {
                builder.AddContent(2, Template(row.Item));
                return;
            }
            if (!string.IsNullOrEmpty(Field))
            {
                builder.AddContent(3, ItemReader.Format(ItemReader.GetValue(row.Item, Field), DisplayFormat));
            }
        }

        internal override string CellClass(object item)
        {
            if (OnCellRender == null)
            {
                return null;
            }
            var args = new GridCellRenderEventArgs { Item = item, Field = Field, Value = ItemReader.GetValue(item, Field) };
            OnCellRender(args);
            return args.Class;
        }

        internal override bool HasFooter => FooterTemplate != null;

        internal override void RenderFooter(RenderTreeBuilder builder, IEnumerable<object> items)
        {
            if (FooterTemplate == null)
            {
                return;
            }
            var values = items.Select(i => ItemReader.GetValue(i, Field)).Where(v => v != null).ToList();
            var numbers = values.Select(v => v is IConvertible && v is not string && v is not DateTime && v is not bool ? (decimal?)Convert.ToDecimal(v, CultureInfo.InvariantCulture) : null)
                .Where(d => d.HasValue).Select(d => d.Value).ToList();
            var context = new GridFooterTemplateContext
            {
                Count = values.Count,
                Sum = numbers.Count > 0 ? numbers.Sum() : null,
                Average = numbers.Count > 0 ? numbers.Average() : null,
                Min = numbers.Count > 0 ? numbers.Min() : null,
                Max = numbers.Count > 0 ? numbers.Max() : null,
            };
            builder.AddContent(0, FooterTemplate(context));
        }
    }

    /// <summary>Plain editor of a field without EditorTemplate: a text box writing the converted text back.</summary>
    internal static class CellEditor
    {
        /// <summary>
        /// Every editable field without an EditorTemplate gets a plain text input, or a checkbox
        /// for bool, whose text is converted back with Convert.ChangeType or Enum.Parse. Telerik
        /// instead picks an editor by type, such as a numeric textbox for numbers, a date picker
        /// for dates and a drop-down for enums.
        /// </summary>
        public static void Render(RenderTreeBuilder builder, object item, string field)
        {
            var parts = field.Split('.');
            var owner = parts.Length == 1 ? item : ItemReader.GetValue(item, string.Join(".", parts.Take(parts.Length - 1)));
            var property = owner?.GetType().GetProperty(parts[^1], BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (property == null || !property.CanWrite)
            {
                builder.AddContent(0, ItemReader.Format(ItemReader.GetValue(item, field), null));
                return;
            }
            var type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
            builder.OpenElement(1, "input");
            builder.AddAttribute(2, "class", "k-input k-textbox k-input-inner");
            builder.AddAttribute(3, "type", type == typeof(bool) ? "checkbox" : "text");
            if (type == typeof(bool))
            {
                builder.AddAttribute(4, "checked", property.GetValue(owner) is true);
            }
            else
            {
                builder.AddAttribute(5, "value", Convert.ToString(property.GetValue(owner), CultureInfo.CurrentCulture));
            }
            builder.AddAttribute(6, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(owner, e =>
            {
                object value = e.Value;
                if (e.Value is string text && type != typeof(string))
                {
                    value = string.IsNullOrEmpty(text) ? null : type.IsEnum ? Enum.Parse(type, text, true) : Convert.ChangeType(text, type, CultureInfo.CurrentCulture);
                }
                property.SetValue(owner, value);
            }));
            builder.CloseElement();
        }
    }

    public class GridCommandColumn : TableColumnBase
    {
        [Parameter] public RenderFragment<object> ChildContent { get; set; }

        internal override void RenderHeader(RenderTreeBuilder builder) => base.RenderHeader(builder);

        internal override void RenderCell(RenderTreeBuilder builder, TableRowContext row)
        {
            builder.OpenComponent<CascadingValue<TableRowContext>>(0);
            builder.AddComponentParameter(1, "Value", row);
            builder.AddComponentParameter(2, "ChildContent", ChildContent?.Invoke(row.Item));
            builder.CloseComponent();
        }
    }

    public class GridCommandEventArgs
    {
        public object Item { get; set; }
        public string Field { get; set; }
        public object Value { get; set; }
        public bool IsNew { get; set; }
        public bool IsCancelled { get; set; }
        public string Command { get; set; }
    }

    /// <summary>A command button of a row (or of the tool bar): raises OnClick and the grid's command events.</summary>
    public class GridCommandButton : TelerikComponentBase
    {
        [CascadingParameter] public TableRowContext Row { get; set; }
        [CascadingParameter] public ITableOwner Owner { get; set; }
        [Parameter] public string Command { get; set; }
        [Parameter] public object Icon { get; set; }
        [Parameter] public string Class { get; set; }
        [Parameter] public bool Enabled { get; set; } = true;
        [Parameter] public bool ShowInEdit { get; set; }
        [Parameter] public string ThemeColor { get; set; }
        [Parameter] public EventCallback<GridCommandEventArgs> OnClick { get; set; }
        [Parameter] public RenderFragment ChildContent { get; set; }

        private async Task ClickAsync()
        {
            var args = new GridCommandEventArgs { Item = Row?.Item, Command = Command };
            await OnClick.InvokeAsync(args);
            var owner = Row?.Owner ?? Owner;
            if (owner != null && !args.IsCancelled)
            {
                await owner.CommandAsync(Command, Row?.Item);
            }
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            if (Row != null && Row.InEdit != ShowInEdit)
            {
                return;
            }
            builder.OpenElement(0, "button");
            AddAdditional(builder, 1);
            builder.AddAttribute(2, "type", "button");
            builder.AddAttribute(3, "class", Css("k-button k-grid-command", string.IsNullOrEmpty(Command) ? null : $"k-grid-{IconRenderer.Kebab(Command)}", Class));
            builder.AddAttribute(4, "disabled", !Enabled);
            builder.AddAttribute(5, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ClickAsync));
            IconRenderer.Render(builder, Icon);
            builder.AddContent(6, ChildContent);
            builder.CloseElement();
        }
    }

    public class GridCheckboxColumn : TableColumnBase
    {
        [Parameter] public bool SelectAll { get; set; } = true;
        /// <summary>
        /// SelectAllMode is a bool here and is never read. In Telerik it is a GridSelectAllMode
        /// enum that chooses between the current page and all data. This stub always acts like the
        /// current-page choice, because SelectAllAsync takes only ShownItems.
        /// </summary>
        [Parameter] public bool SelectAllMode { get; set; }

        internal override void RenderHeader(RenderTreeBuilder builder)
        {
            if (SelectAll && Owner != null)
            {
                builder.OpenElement(0, "input");
                builder.AddAttribute(1, "type", "checkbox");
                builder.AddAttribute(2, "class", "k-checkbox k-select-all");
                builder.AddAttribute(3, "checked", Owner.AllSelected);
                builder.AddAttribute(4, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, e => Owner.SelectAllAsync(e.Value is true)));
                builder.CloseElement();
            }
            builder.AddContent(5, Title);
        }

        internal override void RenderCell(RenderTreeBuilder builder, TableRowContext row)
        {
            builder.OpenElement(0, "input");
            builder.AddAttribute(1, "type", "checkbox");
            builder.AddAttribute(2, "class", "k-checkbox");
            builder.AddAttribute(3, "checked", row.Owner.IsSelected(row.Item));
            builder.AddAttribute(4, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, () => row.Owner.ToggleSelectedAsync(row.Item)));
            builder.CloseElement();
        }
    }

    /// <summary>Pager settings of a grid or list view.</summary>
    public class GridPagerSettings : TelerikComponentBase
    {
        [CascadingParameter] public ITableOwner Owner { get; set; }
        [CascadingParameter] public IPagerSettingsOwner PagerOwner { get; set; }
        [Parameter] public PagerInputType InputType { get; set; } = PagerInputType.Buttons;
        [Parameter] public List<int?> PageSizes { get; set; }
        [Parameter] public int ButtonCount { get; set; } = 10;
        [Parameter] public bool Adaptive { get; set; }

        protected override void OnParametersSet()
        {
            Owner?.ApplySetting(this);
            PagerOwner?.ApplyPagerSettings(this);
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder) { }
    }

    public class ListViewPagerSettings : GridPagerSettings
    {
    }

    public interface IPagerSettingsOwner
    {
        void ApplyPagerSettings(GridPagerSettings settings);
    }

    /// <summary>A search box in the grid's tool bar, filtering the rows by the text in any column.</summary>
    public class GridSearchBox : TelerikComponentBase
    {
        [CascadingParameter] public ITableOwner Owner { get; set; }
        [Parameter] public string Placeholder { get; set; } = "Search...";
        [Parameter] public string Width { get; set; }
        /// <summary>
        /// DebounceDelay is never read, so each keystroke filters at once and goes back to page 1.
        /// Telerik waits this delay after typing stops, 300 ms by default.
        /// </summary>
        [Parameter] public int DebounceDelay { get; set; }

        internal string Text { get; private set; } = string.Empty;

        protected override void OnInitialized()
        {
            base.OnInitialized();
            Owner?.ApplySetting(this);
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "span");
            builder.AddAttribute(1, "class", "k-searchbox k-input k-grid-search");
            builder.AddAttribute(2, "style", Style(("width", Width)));
            builder.OpenElement(3, "input");
            AddAdditional(builder, 4);
            builder.AddAttribute(5, "type", "search");
            builder.AddAttribute(6, "class", "k-input-inner");
            builder.AddAttribute(7, "placeholder", Placeholder);
            builder.AddAttribute(8, "value", Text);
            builder.AddAttribute(9, "oninput", EventCallback.Factory.Create<ChangeEventArgs>(this, e =>
            {
                Text = e.Value?.ToString() ?? string.Empty;
                Owner?.ApplySetting(this);
            }));
            builder.CloseElement();
            builder.CloseElement();
        }
    }

    /// <summary>Excel export settings of a grid; the "ExcelExport" command downloads the rows as CSV text.</summary>
    public class GridExcelExport : TelerikComponentBase
    {
        [CascadingParameter] public ITableOwner Owner { get; set; }
        [Parameter] public string FileName { get; set; } = "export";
        [Parameter] public bool AllPages { get; set; }

        protected override void OnParametersSet() => Owner?.ApplySetting(this);

        protected override void BuildRenderTree(RenderTreeBuilder builder) { }
    }

    /// <summary>
    /// The declared aggregates are never read. Every GridColumn with a FooterTemplate gets Count,
    /// Sum, Average, Min and Max computed anyway. Telerik fills the footer context only with the
    /// aggregates declared for that field in GridAggregates.
    /// </summary>
    public class GridAggregate : TelerikComponentBase
    {
        [Parameter] public string Field { get; set; }
        [Parameter] public GridAggregateType Aggregate { get; set; }
        [Parameter] public Type FieldType { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder) { }
    }

    public class GridReadEventArgs
    {
        public DataSourceRequest Request { get; set; }
        public IEnumerable Data { get; set; }
        public int Total { get; set; }
    }

    public class ListViewReadEventArgs : GridReadEventArgs
    {
    }

    public class GridCellRenderEventArgs
    {
        public object Item { get; set; }
        public string Field { get; set; }
        public object Value { get; set; }
        public string Class { get; set; }
    }

    public class GridRowDropEventArgs<T>
    {
        public IEnumerable<T> Items { get; set; }
        public T DestinationItem { get; set; }
        public TelerikGrid<T> DestinationGrid { get; set; }
        public int DestinationIndex { get; set; }
        public GridRowDropPosition DropPosition { get; set; }
    }

    /// <summary>
    /// Telerik's GridState also carries grouping, column states, the edited and inserted items and
    /// the search filter. This stub keeps only filters, sorts, page, page size and selection, and
    /// ApplyState ignores SelectedItems.
    /// </summary>
    public class GridState<T>
    {
        public ICollection<IFilterDescriptor> FilterDescriptors { get; set; } = new List<IFilterDescriptor>();
        public ICollection<SortDescriptor> SortDescriptors { get; set; } = new List<SortDescriptor>();
        public int? Page { get; set; }
        public int? PageSize { get; set; }
        public ICollection<T> SelectedItems { get; set; } = new List<T>();
    }

    public class GridStateEventArgs<T>
    {
        public GridState<T> GridState { get; set; } = new();
    }

    /// <summary>Static drag state shared by the rows of all grids/tree lists of one item type.</summary>
    internal static class RowDrag<T>
    {
        public static object Source;
        public static T Item;
    }

    /// <summary>Common paging, selection and command logic of the grid and the tree list.</summary>
    public abstract class TableBase<TItem> : TelerikComponentBase, ITableOwner, IPagerSettingsOwner
    {
        protected readonly List<TableColumnBase> columns = new();
        protected readonly List<SortDescriptor> sorts = new();
        protected readonly List<IFilterDescriptor> stateFilters = new();
        protected readonly Dictionary<string, string> filterRow = new();
        protected GridPagerSettings pagerSettings;
        protected GridSearchBox searchBox;
        protected GridExcelExport excelExport;
        protected object editOriginal;
        protected object editItem;
        protected bool editIsNew;

        [Parameter] public IEnumerable<TItem> Data { get; set; }
        [Parameter] public bool Pageable { get; set; }
        [Parameter] public int Page { get; set; } = 1;
        [Parameter] public EventCallback<int> PageChanged { get; set; }
        [Parameter] public int PageSize { get; set; } = 10;
        [Parameter] public EventCallback<int> PageSizeChanged { get; set; }
        [Parameter] public bool Sortable { get; set; }
        /// <summary>
        /// Resizable, Reorderable and Navigable are accepted but never read. Unlike Telerik,
        /// columns can't be resized or reordered and there is no keyboard navigation.
        /// </summary>
        [Parameter] public bool Resizable { get; set; }
        [Parameter] public bool Reorderable { get; set; }
        [Parameter] public bool Navigable { get; set; }
        [Parameter] public bool RowDraggable { get; set; }
        [Parameter] public IEnumerable<TItem> SelectedItems { get; set; }
        [Parameter] public EventCallback<IEnumerable<TItem>> SelectedItemsChanged { get; set; }
        [Parameter] public string Class { get; set; }
        [Parameter] public string Width { get; set; }
        [Parameter] public string Height { get; set; }
        [Parameter] public string Size { get; set; }
        [Parameter] public RenderFragment ChildContent { get; set; }

        /// <summary>The page shown; settable so callers can go back to the first page before Rebind().</summary>
        public int CurrentPage
        {
            get => Page;
            set => Page = Math.Max(1, value);
        }

        protected abstract bool MultipleSelection { get; }
        protected abstract bool SelectionEnabled { get; }

        public void Register(TableColumnBase column)
        {
            if (!columns.Contains(column))
            {
                columns.Add(column);
                Refresh();
            }
        }

        public void Unregister(TableColumnBase column)
        {
            if (columns.Remove(column))
            {
                Refresh();
            }
        }

        void ITableOwner.Refresh() => Refresh();

        public virtual void ApplySetting(object setting)
        {
            switch (setting)
            {
                case GridPagerSettings pager:
                    pagerSettings = pager;
                    break;
                case GridSearchBox search:
                    var changed = searchBox == search;
                    searchBox = search;
                    if (changed)
                    {
                        Page = 1;
                        _ = ReloadAsync();
                    }
                    break;
                case GridExcelExport export:
                    excelExport = export;
                    break;
            }
        }

        public void ApplyPagerSettings(GridPagerSettings settings) => ApplySetting(settings);

        protected IEnumerable<TableColumnBase> VisibleColumns => columns.Where(c => c.Visible != false);

        protected List<TItem> Selection => SelectedItems?.ToList() ?? new List<TItem>();

        public bool IsSelected(object item) => item is TItem typed && Selection.Contains(typed);

        public bool AllSelected => ShownItems.Count > 0 && ShownItems.All(i => Selection.Contains(i));

        public async Task ToggleSelectedAsync(object item)
        {
            if (item is not TItem typed)
            {
                return;
            }
            var selection = Selection;
            if (selection.Contains(typed))
            {
                selection.Remove(typed);
            }
            else
            {
                if (!MultipleSelection)
                {
                    selection.Clear();
                }
                selection.Add(typed);
            }
            SelectedItems = selection;
            await SelectedItemsChanged.InvokeAsync(selection);
            StateHasChanged();
        }

        public async Task SelectAllAsync(bool selected)
        {
            var selection = selected ? ShownItems.ToList() : new List<TItem>();
            SelectedItems = selection;
            await SelectedItemsChanged.InvokeAsync(selection);
            StateHasChanged();
        }

        /// <summary>The rows of the current page.</summary>
        protected abstract List<TItem> ShownItems { get; }

        protected abstract Task ReloadAsync();

        public abstract Task CommandAsync(string command, object item);

        protected static object Clone(object item)
            => item == null ? null : typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic)!.Invoke(item, null);

        /// <summary>Filters, search and sorts applied to in-memory data.</summary>
        protected IEnumerable<TItem> Query(IEnumerable<TItem> data)
        {
            var filters = new List<IFilterDescriptor>(stateFilters);
            filters.AddRange(filterRow.Where(f => !string.IsNullOrEmpty(f.Value)).Select(f => new FilterDescriptor(f.Key, FilterOperator.Contains, f.Value)));
            var result = DataSourceQuery.Apply(data, filters, sorts);
            var search = searchBox?.Text;
            if (!string.IsNullOrEmpty(search))
            {
                // The search matches the formatted text of every filterable column, whatever its
                // type. Telerik's search box looks only in string fields.
                var fields = columns.Select(c => c.FilterField).Where(f => !string.IsNullOrEmpty(f)).ToList();
                result = result.Where(item => fields.Any(f => ItemReader.Format(ItemReader.GetValue(item, f), null).Contains(search, StringComparison.CurrentCultureIgnoreCase)));
            }
            return result;
        }

        protected DataSourceRequest BuildRequest()
        {
            var request = new DataSourceRequest { Page = Page, PageSize = PageSize };
            foreach (var sort in sorts)
            {
                request.Sorts.Add(sort);
            }
            foreach (var filter in stateFilters)
            {
                request.Filters.Add(filter);
            }
            foreach (var pair in filterRow.Where(f => !string.IsNullOrEmpty(f.Value)))
            {
                request.Filters.Add(new FilterDescriptor(pair.Key, FilterOperator.Contains, pair.Value));
            }
            return request;
        }

        protected async Task SortAsync(string field)
        {
            var existing = sorts.FirstOrDefault(s => s.Member == field);
            sorts.Clear();
            if (existing == null)
            {
                sorts.Add(new SortDescriptor { Member = field, SortDirection = ListSortDirection.Ascending });
            }
            else if (existing.SortDirection == ListSortDirection.Ascending)
            {
                sorts.Add(new SortDescriptor { Member = field, SortDirection = ListSortDirection.Descending });
            }
            await ReloadAsync();
        }

        protected async Task GoToPageAsync(int page)
        {
            Page = page;
            await PageChanged.InvokeAsync(page);
            await ReloadAsync();
        }

        protected async Task ChangePageSizeAsync(int size)
        {
            PageSize = size;
            Page = 1;
            await PageSizeChanged.InvokeAsync(size);
            await PageChanged.InvokeAsync(1);
            await ReloadAsync();
        }

        protected void RenderPager(RenderTreeBuilder builder, int sequence, int total)
        {
            builder.OpenComponent<TelerikPager>(sequence);
            builder.AddComponentParameter(sequence + 1, "Total", total);
            builder.AddComponentParameter(sequence + 2, "Page", Page);
            builder.AddComponentParameter(sequence + 3, "PageSize", PageSize);
            builder.AddComponentParameter(sequence + 4, "PageChanged", EventCallback.Factory.Create<int>(this, GoToPageAsync));
            builder.AddComponentParameter(sequence + 5, "PageSizeChanged", EventCallback.Factory.Create<int>(this, ChangePageSizeAsync));
            builder.AddComponentParameter(sequence + 6, "ButtonCount", pagerSettings?.ButtonCount ?? 10);
            builder.AddComponentParameter(sequence + 7, "PageSizes", pagerSettings?.PageSizes);
            builder.AddComponentParameter(sequence + 8, "InputType", pagerSettings?.InputType ?? PagerInputType.Buttons);
            builder.CloseComponent();
        }

        protected void RenderHeaderRow(RenderTreeBuilder builder, bool filterable)
        {
            builder.OpenElement(0, "thead");
            builder.AddAttribute(1, "class", "k-grid-header");
            builder.OpenElement(2, "tr");
            foreach (var column in VisibleColumns)
            {
                var field = column.SortField;
                var sort = field == null ? null : sorts.FirstOrDefault(s => s.Member == field);
                builder.OpenElement(3, "th");
                builder.SetKey(column);
                builder.AddAttribute(4, "class", Css("k-header", sort == null ? null : "k-sorted"));
                builder.AddAttribute(5, "style", Style(("width", column.Width)));
                if (Sortable && field != null)
                {
                    builder.AddAttribute(6, "aria-sort", sort == null ? "none" : sort.SortDirection == ListSortDirection.Ascending ? "ascending" : "descending");
                    builder.OpenElement(7, "span");
                    builder.AddAttribute(8, "class", "k-link");
                    builder.AddAttribute(9, "role", "button");
                    builder.AddAttribute(10, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => SortAsync(field)));
                    column.RenderHeader(builder);
                    if (sort != null)
                    {
                        IconRenderer.Render(builder, sort.SortDirection == ListSortDirection.Ascending ? "sort-asc-small" : "sort-desc-small");
                    }
                    builder.CloseElement();
                }
                else
                {
                    column.RenderHeader(builder);
                }
                builder.CloseElement();
            }
            builder.CloseElement();
            if (filterable)
            {
                builder.OpenElement(11, "tr");
                builder.AddAttribute(12, "class", "k-filter-row");
                foreach (var column in VisibleColumns)
                {
                    var field = column.FilterField;
                    builder.OpenElement(13, "td");
                    builder.SetKey(column);
                    if (field != null)
                    {
                        builder.OpenElement(14, "input");
                        builder.AddAttribute(15, "type", "text");
                        builder.AddAttribute(16, "class", "k-input k-textbox k-input-inner");
                        builder.AddAttribute(17, "aria-label", $"Filter {field}");
                        builder.AddAttribute(18, "value", filterRow.TryGetValue(field, out var text) ? text : string.Empty);
                        builder.AddAttribute(19, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, async e =>
                        {
                            filterRow[field] = e.Value?.ToString();
                            Page = 1;
                            await ReloadAsync();
                        }));
                        builder.CloseElement();
                    }
                    builder.CloseElement();
                }
                builder.CloseElement();
            }
            builder.CloseElement();
        }

        protected void RenderFooterRow(RenderTreeBuilder builder, List<TItem> items)
        {
            if (!columns.Any(c => c.HasFooter))
            {
                return;
            }
            builder.OpenElement(0, "tfoot");
            builder.OpenElement(1, "tr");
            builder.AddAttribute(2, "class", "k-footer-template");
            foreach (var column in VisibleColumns)
            {
                builder.OpenElement(3, "td");
                builder.SetKey(column);
                column.RenderFooter(builder, items.Cast<object>());
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.CloseElement();
        }

        protected void RenderCascade(RenderTreeBuilder builder, int sequence, RenderFragment content)
        {
            builder.OpenComponent<CascadingValue<ITableOwner>>(sequence);
            builder.AddComponentParameter(sequence + 1, "Value", this);
            builder.AddComponentParameter(sequence + 2, "IsFixed", true);
            builder.AddComponentParameter(sequence + 3, "ChildContent", content);
            builder.CloseComponent();
        }
    }

    public class TelerikGrid<TItem> : TableBase<TItem>
    {
        private List<TItem> readItems;
        private int readTotal;
        private bool initialized;
        private int lastPage, lastPageSize;

        [Parameter] public EventCallback<GridReadEventArgs> OnRead { get; set; }
        [Parameter] public EventCallback<GridStateEventArgs<TItem>> OnStateInit { get; set; }
        /// <summary>
        /// Groupable is never read: no group panel is shown and rows are never grouped, unlike
        /// Telerik.
        /// </summary>
        [Parameter] public bool Groupable { get; set; }
        /// <summary>
        /// Any mode other than None gets the same text row with a "contains" filter per field.
        /// Telerik's FilterMenu mode shows a menu on each header instead of a filter row.
        /// </summary>
        [Parameter] public GridFilterMode FilterMode { get; set; } = GridFilterMode.None;
        /// <summary>
        /// Popup mode is not handled apart from Inline here, so the edited row is drawn in place.
        /// Telerik would open a popup edit form.
        /// </summary>
        [Parameter] public GridEditMode EditMode { get; set; } = GridEditMode.None;
        [Parameter] public GridSelectionMode SelectionMode { get; set; } = GridSelectionMode.None;
        [Parameter] public EventCallback<GridCommandEventArgs> OnCommand { get; set; }
        [Parameter] public EventCallback<GridCommandEventArgs> OnEdit { get; set; }
        [Parameter] public EventCallback<GridCommandEventArgs> OnUpdate { get; set; }
        [Parameter] public EventCallback<GridCommandEventArgs> OnDelete { get; set; }
        [Parameter] public EventCallback<GridCommandEventArgs> OnCreate { get; set; }
        [Parameter] public EventCallback<GridCommandEventArgs> OnCancel { get; set; }
        [Parameter] public EventCallback<GridRowDropEventArgs<TItem>> OnRowDrop { get; set; }
        [Parameter] public EventCallback<GridRowClickEventArgs> OnRowClick { get; set; }
        [Parameter] public RenderFragment GridColumns { get; set; }
        [Parameter] public RenderFragment GridToolBarTemplate { get; set; }
        [Parameter] public RenderFragment GridSettings { get; set; }
        [Parameter] public RenderFragment GridAggregates { get; set; }
        [Parameter] public RenderFragment GridExport { get; set; }
        [Parameter] public RenderFragment NoDataTemplate { get; set; }

        protected override bool MultipleSelection => SelectionMode == GridSelectionMode.Multiple;
        protected override bool SelectionEnabled => SelectionMode != GridSelectionMode.None;

        private bool UsesOnRead => OnRead.HasDelegate;

        private List<TItem> FilteredData => Query(Data ?? Enumerable.Empty<TItem>()).ToList();

        private int Total => UsesOnRead ? readTotal : FilteredData.Count;

        protected override List<TItem> ShownItems
        {
            get
            {
                if (UsesOnRead)
                {
                    return readItems ?? new List<TItem>();
                }
                var data = FilteredData;
                return Pageable ? data.Skip((Math.Max(1, Page) - 1) * PageSize).Take(PageSize).ToList() : data;
            }
        }

        protected override async Task OnParametersSetAsync()
        {
            if (!initialized)
            {
                initialized = true;
                var state = new GridStateEventArgs<TItem>();
                await OnStateInit.InvokeAsync(state);
                ApplyState(state.GridState);
                await ReadAsync();
            }
            else if (UsesOnRead && (Page != lastPage || PageSize != lastPageSize))
            {
                await ReadAsync();
            }
        }

        private void ApplyState(GridState<TItem> state)
        {
            if (state == null)
            {
                return;
            }
            stateFilters.Clear();
            stateFilters.AddRange(state.FilterDescriptors ?? new List<IFilterDescriptor>());
            sorts.Clear();
            sorts.AddRange(state.SortDescriptors ?? new List<SortDescriptor>());
            Page = state.Page ?? Page;
            PageSize = state.PageSize ?? PageSize;
        }

        /// <summary>The grid's current state (filters, sorts, page).</summary>
        public GridState<TItem> GetState() => new()
        {
            FilterDescriptors = stateFilters.ToList(),
            SortDescriptors = sorts.ToList(),
            Page = Page,
            PageSize = PageSize,
            SelectedItems = Selection,
        };

        public async Task SetStateAsync(GridState<TItem> state)
        {
            ApplyState(state);
            await ReloadAsync();
        }

        private async Task ReadAsync()
        {
            lastPage = Page;
            lastPageSize = PageSize;
            if (!UsesOnRead)
            {
                return;
            }
            var args = new GridReadEventArgs { Request = BuildRequest() };
            await OnRead.InvokeAsync(args);
            readItems = args.Data?.Cast<TItem>().ToList() ?? new List<TItem>();
            readTotal = args.Total;
        }

        protected override async Task ReloadAsync()
        {
            await ReadAsync();
            Refresh();
        }

        /// <summary>Reads the data again (OnRead) or shows the changed Data.</summary>
        public void Rebind() => _ = ReloadAsync();

        public override async Task CommandAsync(string command, object item)
        {
            var args = new GridCommandEventArgs { Item = item, Command = command };
            switch (command)
            {
                case "Add":
                    editOriginal = null;
                    editItem = Activator.CreateInstance<TItem>();
                    editIsNew = true;
                    break;
                case "Edit":
                    await OnEdit.InvokeAsync(args);
                    if (!args.IsCancelled && EditMode != GridEditMode.None)
                    {
                        editOriginal = item;
                        editItem = Clone(item);
                        editIsNew = false;
                    }
                    break;
                case "Save":
                    args.Item = editItem;
                    args.IsNew = editIsNew;
                    await (editIsNew ? OnCreate : OnUpdate).InvokeAsync(args);
                    if (!args.IsCancelled)
                    {
                        editItem = editOriginal = null;
                        editIsNew = false;
                    }
                    break;
                case "Cancel":
                    args.Item = editItem ?? item;
                    args.IsNew = editIsNew;
                    await OnCancel.InvokeAsync(args);
                    if (!args.IsCancelled)
                    {
                        editItem = editOriginal = null;
                        editIsNew = false;
                    }
                    break;
                case "Delete":
                    await OnDelete.InvokeAsync(args);
                    break;
                case "ExcelExport":
                case "CsvExport":
                    await ExportAsync();
                    break;
                default:
                    await OnCommand.InvokeAsync(args);
                    break;
            }
            await ReloadAsync();
        }

        [Inject] private Microsoft.JSInterop.IJSRuntime JS { get; set; }

        /// <summary>Downloads the rows (all pages when the export settings say so) as CSV text for Excel.</summary>
        private async Task ExportAsync()
        {
            var rows = excelExport?.AllPages == true && !UsesOnRead ? FilteredData : ShownItems;
            var fields = VisibleColumns.OfType<GridColumn>().Where(c => !string.IsNullOrEmpty(c.Field)).ToList();
            static string Quote(string text) => "\"" + (text ?? string.Empty).Replace("\"", "\"\"") + "\"";
            var csv = new System.Text.StringBuilder();
            csv.AppendLine(string.Join(",", fields.Select(c => Quote(c.Title ?? c.Field))));
            foreach (var row in rows)
            {
                csv.AppendLine(string.Join(",", fields.Select(c => Quote(ItemReader.Format(ItemReader.GetValue(row, c.Field), c.DisplayFormat)))));
            }
            var content = Convert.ToBase64String(System.Text.Encoding.UTF8.GetPreamble().Concat(System.Text.Encoding.UTF8.GetBytes(csv.ToString())).ToArray());
            // The file is UTF-8 CSV text, with a byte order mark, named FileName plus ".csv".
            // Telerik's Excel export builds an .xlsx workbook.
            await StandInScript.CallAsync(JS, "downloadFile", $"{excelExport?.FileName ?? "export"}.csv", content, "text/csv");
        }

        private async Task DropAsync(TItem destination)
        {
            if (RowDrag<TItem>.Source == null)
            {
                return;
            }
            var item = RowDrag<TItem>.Item;
            RowDrag<TItem>.Source = null;
            // Only one item is ever reported and DropPosition is always After. Telerik reports
            // Before, After or Over depending on where the row was dropped, and carries all
            // dragged rows.
            await OnRowDrop.InvokeAsync(new GridRowDropEventArgs<TItem>
            {
                Items = new List<TItem> { item },
                DestinationItem = destination,
                DestinationGrid = this,
                DestinationIndex = destination == null ? ShownItems.Count : ShownItems.IndexOf(destination),
                DropPosition = GridRowDropPosition.After,
            });
        }

        private async Task RowClickAsync(TItem item)
        {
            await OnRowClick.InvokeAsync(new GridRowClickEventArgs { Item = item });
            if (SelectionMode == GridSelectionMode.Single && !columns.OfType<GridCheckboxColumn>().Any())
            {
                await ToggleSelectedAsync(item);
            }
        }

        private void RenderRow(RenderTreeBuilder builder, object item, object key, bool inEdit)
        {
            var row = new TableRowContext { Item = item, Owner = this, InEdit = inEdit };
            builder.OpenElement(0, "tr");
            builder.SetKey(key);
            builder.AddAttribute(1, "class", Css("k-master-row", IsSelected(item) ? "k-selected" : null, inEdit ? "k-grid-edit-row" : null));
            builder.AddAttribute(2, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => item is TItem typed ? RowClickAsync(typed) : Task.CompletedTask));
            if (RowDraggable && item is TItem dragItem)
            {
                builder.AddAttribute(3, "draggable", "true");
                builder.AddAttribute(4, "ondragstart", EventCallback.Factory.Create<DragEventArgs>(this, () => { RowDrag<TItem>.Source = this; RowDrag<TItem>.Item = dragItem; }));
                builder.AddAttribute(5, "ondragover", EventCallback.Factory.Create<DragEventArgs>(this, () => { }));
                builder.AddEventPreventDefaultAttribute(6, "ondragover", true);
                builder.AddAttribute(7, "ondrop", EventCallback.Factory.Create<DragEventArgs>(this, () => DropAsync(dragItem)));
            }
            foreach (var column in VisibleColumns)
            {
                builder.OpenElement(8, "td");
                builder.SetKey(column);
                builder.AddAttribute(9, "class", column.CellClass(item));
                if (EditMode == GridEditMode.Incell && !inEdit && column is GridColumn { Editable: true } && item is TItem)
                {
                    // A click on an editable cell only runs the Edit command. Moving to another
                    // cell swaps the edited item without raising OnUpdate, so nothing is saved
                    // until a Save command runs. In Telerik's in-cell mode, leaving the cell fires
                    // OnUpdate.
                    builder.AddAttribute(10, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => CommandAsync("Edit", item)));
                }
                column.RenderCell(builder, row);
                builder.CloseElement();
            }
            builder.CloseElement();
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            var items = ShownItems;
            RenderCascade(builder, 0, b =>
            {
                b.OpenElement(0, "div");
                b.AddMultipleAttributes(1, AdditionalAttributes);
                b.AddAttribute(2, "class", Css("k-grid", string.IsNullOrEmpty(Size) ? null : $"k-grid-{Size}", Class));
                b.AddAttribute(3, "style", Style(("width", Width), ("height", Height), ("overflow", string.IsNullOrEmpty(Height) ? null : "auto")));
                b.AddContent(4, GridColumns);
                b.AddContent(5, GridSettings);
                b.AddContent(6, GridAggregates);
                b.AddContent(7, GridExport);
                b.AddContent(8, ChildContent);
                if (GridToolBarTemplate != null)
                {
                    b.OpenElement(9, "div");
                    b.AddAttribute(10, "class", "k-toolbar k-grid-toolbar");
                    b.AddContent(11, GridToolBarTemplate);
                    b.CloseElement();
                }
                b.OpenElement(12, "table");
                b.AddAttribute(13, "class", "k-grid-table");
                b.AddAttribute(14, "role", "grid");
                b.OpenRegion(15);
                RenderHeaderRow(b, FilterMode != GridFilterMode.None);
                b.CloseRegion();
                b.OpenElement(16, "tbody");
                if (editIsNew && editItem != null)
                {
                    b.OpenRegion(17);
                    RenderRow(b, editItem, editItem, true);
                    b.CloseRegion();
                }
                foreach (var item in items)
                {
                    var inEdit = editOriginal != null && Equals(item, editOriginal);
                    b.OpenRegion(18);
                    RenderRow(b, inEdit ? editItem : item, item, inEdit);
                    b.CloseRegion();
                }
                if (items.Count == 0 && !editIsNew)
                {
                    b.OpenElement(19, "tr");
                    b.AddAttribute(20, "class", "k-grid-norecords");
                    if (RowDraggable)
                    {
                        b.AddAttribute(21, "ondragover", EventCallback.Factory.Create<DragEventArgs>(this, () => { }));
                        b.AddEventPreventDefaultAttribute(22, "ondragover", true);
                        b.AddAttribute(23, "ondrop", EventCallback.Factory.Create<DragEventArgs>(this, () => DropAsync(default)));
                    }
                    b.OpenElement(24, "td");
                    b.AddAttribute(25, "colspan", Math.Max(1, VisibleColumns.Count()));
                    if (NoDataTemplate != null)
                    {
                        b.AddContent(26, NoDataTemplate);
                    }
                    else
                    {
                        b.AddContent(27, "No records available.");
                    }
                    b.CloseElement();
                    b.CloseElement();
                }
                b.CloseElement();
                b.OpenRegion(28);
                RenderFooterRow(b, UsesOnRead ? items : FilteredData);
                b.CloseRegion();
                b.CloseElement();
                if (Pageable)
                {
                    RenderPager(b, 30, Total);
                }
                b.CloseElement();
            });
        }
    }

    public class GridRowClickEventArgs
    {
        public object Item { get; set; }
    }

    public class TelerikListView<TItem> : TelerikComponentBase, IPagerSettingsOwner
    {
        private List<TItem> readItems;
        private int readTotal;
        private bool initialized;
        private GridPagerSettings pagerSettings;

        [Parameter] public IEnumerable<TItem> Data { get; set; }
        [Parameter] public EventCallback<ListViewReadEventArgs> OnRead { get; set; }
        [Parameter] public bool Pageable { get; set; }
        [Parameter] public int Page { get; set; } = 1;
        [Parameter] public EventCallback<int> PageChanged { get; set; }
        [Parameter] public int PageSize { get; set; } = 10;
        [Parameter] public EventCallback<int> PageSizeChanged { get; set; }
        [Parameter] public string Class { get; set; }
        [Parameter] public string Width { get; set; }
        [Parameter] public string Height { get; set; }
        [Parameter] public RenderFragment<TItem> Template { get; set; }
        [Parameter] public RenderFragment HeaderTemplate { get; set; }
        [Parameter] public RenderFragment ListViewSettings { get; set; }

        /// <summary>The page shown; settable so callers can go back to the first page before Rebind().</summary>
        public int CurrentPage
        {
            get => Page;
            set => Page = Math.Max(1, value);
        }

        public void ApplyPagerSettings(GridPagerSettings settings) => pagerSettings = settings;

        private bool UsesOnRead => OnRead.HasDelegate;

        private List<TItem> ShownItems => UsesOnRead
            ? readItems ?? new List<TItem>()
            : (Pageable ? (Data ?? Enumerable.Empty<TItem>()).Skip((Math.Max(1, Page) - 1) * PageSize).Take(PageSize) : Data ?? Enumerable.Empty<TItem>()).ToList();

        protected override async Task OnParametersSetAsync()
        {
            if (!initialized)
            {
                initialized = true;
                await ReadAsync();
            }
        }

        private async Task ReadAsync()
        {
            if (!UsesOnRead)
            {
                return;
            }
            var args = new ListViewReadEventArgs { Request = new DataSourceRequest { Page = Page, PageSize = PageSize } };
            await OnRead.InvokeAsync(args);
            readItems = args.Data?.Cast<TItem>().ToList() ?? new List<TItem>();
            readTotal = args.Total;
        }

        /// <summary>Reads the data again (OnRead) or shows the changed Data.</summary>
        public void Rebind() => _ = ReloadAsync();

        private async Task ReloadAsync()
        {
            await ReadAsync();
            Refresh();
        }

        private async Task GoToPageAsync(int page)
        {
            Page = page;
            await PageChanged.InvokeAsync(page);
            await ReadAsync();
        }

        private async Task ChangePageSizeAsync(int size)
        {
            PageSize = size;
            Page = 1;
            await PageSizeChanged.InvokeAsync(size);
            await ReadAsync();
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<CascadingValue<IPagerSettingsOwner>>(0);
            builder.AddComponentParameter(1, "Value", this);
            builder.AddComponentParameter(2, "IsFixed", true);
            builder.AddComponentParameter(3, "ChildContent", ListViewSettings);
            builder.CloseComponent();
            builder.OpenElement(4, "div");
            AddAdditional(builder, 5);
            builder.AddAttribute(6, "class", Css("k-listview", Class));
            builder.AddAttribute(7, "style", Style(("width", Width), ("height", Height)));
            if (HeaderTemplate != null)
            {
                builder.OpenElement(8, "div");
                builder.AddAttribute(9, "class", "k-listview-header");
                builder.AddContent(10, HeaderTemplate);
                builder.CloseElement();
            }
            builder.OpenElement(11, "div");
            builder.AddAttribute(12, "class", "k-listview-content");
            builder.AddAttribute(13, "role", "list");
            foreach (var item in ShownItems)
            {
                builder.OpenElement(14, "div");
                builder.AddAttribute(15, "class", "k-listview-item");
                builder.AddAttribute(16, "role", "listitem");
                if (Template != null)
                {
                    builder.AddContent(17, Template(item));
                }
                else
                {
                    builder.AddContent(18, item?.ToString());
                }
                builder.CloseElement();
            }
            builder.CloseElement();
            if (Pageable)
            {
                builder.OpenComponent<TelerikPager>(19);
                builder.AddComponentParameter(20, "Total", UsesOnRead ? readTotal : Data?.Count() ?? 0);
                builder.AddComponentParameter(21, "Page", Page);
                builder.AddComponentParameter(22, "PageSize", PageSize);
                builder.AddComponentParameter(23, "PageChanged", EventCallback.Factory.Create<int>(this, GoToPageAsync));
                builder.AddComponentParameter(24, "PageSizeChanged", EventCallback.Factory.Create<int>(this, ChangePageSizeAsync));
                builder.AddComponentParameter(25, "ButtonCount", pagerSettings?.ButtonCount ?? 10);
                builder.AddComponentParameter(26, "PageSizes", pagerSettings?.PageSizes);
                builder.AddComponentParameter(27, "InputType", pagerSettings?.InputType ?? PagerInputType.Buttons);
                builder.CloseComponent();
            }
            builder.CloseElement();
        }
    }

    /// <summary>Page buttons (or a page number input), page sizes and the "x - y of total" info.</summary>
    public class TelerikPager : TelerikComponentBase
    {
        [Parameter] public int Total { get; set; }
        [Parameter] public int PageSize { get; set; } = 10;
        [Parameter] public int Page { get; set; } = 1;
        [Parameter] public EventCallback<int> PageChanged { get; set; }
        [Parameter] public EventCallback<int> PageSizeChanged { get; set; }
        [Parameter] public string Class { get; set; }
        [Parameter] public string Size { get; set; }
        [Parameter] public int ButtonCount { get; set; } = 10;
        [Parameter] public List<int?> PageSizes { get; set; }
        [Parameter] public PagerInputType InputType { get; set; } = PagerInputType.Buttons;
        [Parameter] public bool Adaptive { get; set; }

        private int PageCount => PageSize <= 0 ? 1 : Math.Max(1, (int)Math.Ceiling(Total / (double)PageSize));

        private async Task GoAsync(int page)
        {
            page = Math.Clamp(page, 1, PageCount);
            if (page == Page)
            {
                return;
            }
            Page = page;
            await PageChanged.InvokeAsync(page);
        }

        private async Task SizeAsync(ChangeEventArgs e)
        {
            var text = e.Value?.ToString();
            var size = text == "all" ? Total : int.TryParse(text, out var parsed) ? parsed : PageSize;
            PageSize = size;
            Page = 1;
            await PageSizeChanged.InvokeAsync(size);
        }

        private void RenderButton(RenderTreeBuilder builder, string label, string icon, int page, bool disabled, bool selected = false)
        {
            builder.OpenElement(0, "button");
            builder.AddAttribute(1, "type", "button");
            builder.AddAttribute(2, "class", Css("k-button k-pager-nav", selected ? "k-selected" : null, disabled ? "k-disabled" : null));
            builder.AddAttribute(3, "title", label);
            builder.AddAttribute(4, "aria-label", label);
            builder.AddAttribute(5, "disabled", disabled);
            if (selected)
            {
                builder.AddAttribute(6, "aria-current", "page");
            }
            builder.AddAttribute(7, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => GoAsync(page)));
            if (icon != null)
            {
                IconRenderer.Render(builder, icon);
            }
            else
            {
                builder.AddContent(8, label);
            }
            builder.CloseElement();
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            var count = PageCount;
            var page = Math.Clamp(Page, 1, count);
            builder.OpenElement(0, "div");
            AddAdditional(builder, 1);
            builder.AddAttribute(2, "class", Css("k-pager", string.IsNullOrEmpty(Size) ? null : $"k-pager-{Size}", Class));
            builder.AddAttribute(3, "role", "navigation");
            builder.OpenRegion(4);
            RenderButton(builder, "Go to the first page", "caret-alt-to-left", 1, page <= 1);
            builder.CloseRegion();
            builder.OpenRegion(5);
            RenderButton(builder, "Go to the previous page", "caret-alt-left", page - 1, page <= 1);
            builder.CloseRegion();
            if (InputType == PagerInputType.Input)
            {
                builder.OpenElement(6, "span");
                builder.AddAttribute(7, "class", "k-pager-input");
                builder.AddContent(8, "Page ");
                builder.OpenElement(9, "input");
                builder.AddAttribute(10, "type", "number");
                builder.AddAttribute(11, "class", "k-input-inner");
                builder.AddAttribute(12, "min", "1");
                builder.AddAttribute(13, "max", count.ToString(CultureInfo.InvariantCulture));
                builder.AddAttribute(14, "value", page.ToString(CultureInfo.InvariantCulture));
                builder.AddAttribute(15, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, e => int.TryParse(e.Value?.ToString(), out var p) ? GoAsync(p) : Task.CompletedTask));
                builder.CloseElement();
                builder.AddContent(16, $" of {count}");
                builder.CloseElement();
            }
            else
            {
                var buttons = Math.Max(1, ButtonCount);
                var first = ((page - 1) / buttons) * buttons + 1;
                var last = Math.Min(count, first + buttons - 1);
                builder.OpenElement(17, "div");
                builder.AddAttribute(18, "class", "k-pager-numbers");
                if (first > 1)
                {
                    builder.OpenRegion(19);
                    RenderButton(builder, "...", null, first - 1, false);
                    builder.CloseRegion();
                }
                for (var p = first; p <= last; p++)
                {
                    builder.OpenRegion(20);
                    RenderButton(builder, p.ToString(CultureInfo.CurrentCulture), null, p, false, p == page);
                    builder.CloseRegion();
                }
                if (last < count)
                {
                    builder.OpenRegion(21);
                    RenderButton(builder, "...", null, last + 1, false);
                    builder.CloseRegion();
                }
                builder.CloseElement();
            }
            builder.OpenRegion(22);
            RenderButton(builder, "Go to the next page", "caret-alt-right", page + 1, page >= count);
            builder.CloseRegion();
            builder.OpenRegion(23);
            RenderButton(builder, "Go to the last page", "caret-alt-to-right", count, page >= count);
            builder.CloseRegion();
            if (PageSizes?.Count > 0)
            {
                builder.OpenElement(24, "select");
                builder.AddAttribute(25, "class", "k-pager-sizes");
                builder.AddAttribute(26, "aria-label", "Items per page");
                builder.AddAttribute(27, "value", PageSize.ToString(CultureInfo.InvariantCulture));
                builder.AddAttribute(28, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, SizeAsync));
                foreach (var size in PageSizes)
                {
                    builder.OpenElement(29, "option");
                    builder.AddAttribute(30, "value", size?.ToString(CultureInfo.InvariantCulture) ?? "all");
                    builder.AddContent(31, size?.ToString(CultureInfo.CurrentCulture) ?? "All");
                    builder.CloseElement();
                }
                builder.CloseElement();
            }
            builder.OpenElement(32, "span");
            builder.AddAttribute(33, "class", "k-pager-info");
            var from = Total == 0 ? 0 : (page - 1) * PageSize + 1;
            var to = PageSize <= 0 ? Total : Math.Min(Total, page * PageSize);
            builder.AddContent(34, $"{from} - {to} of {Total} items");
            builder.CloseElement();
            builder.CloseElement();
        }
    }

    public class TreeListColumn : GridColumn
    {
        [Parameter] public bool Expandable { get; set; }
    }

    public class TreeListCommandColumn : GridCommandColumn
    {
    }

    public class TreeListCommandEventArgs : GridCommandEventArgs
    {
    }

    public class TreeListRowClickEventArgs
    {
        public object Item { get; set; }
    }

    public class TreeListRowDropEventArgs<T>
    {
        public T Item { get; set; }
        public IEnumerable<T> Items { get; set; }
        public T DestinationItem { get; set; }
        public TelerikTreeList<T> DestinationTreeList { get; set; }
        public TreeListRowDropPosition DropPosition { get; set; }
    }

    public class TreeListState<T>
    {
        public ICollection<T> ExpandedItems { get; set; } = new List<T>();
        public ICollection<T> SelectedItems { get; set; } = new List<T>();
    }

    public class TreeListStateEventArgs<T>
    {
        public TreeListState<T> TreeListState { get; set; }
        public string PropertyName { get; set; }
    }

    /// <summary>A command button of a tree list row, raising OnClick with the row's item.</summary>
    public class TreeListCommandButton : TelerikComponentBase
    {
        [CascadingParameter] public TableRowContext Row { get; set; }
        [Parameter] public string Command { get; set; }
        [Parameter] public object Icon { get; set; }
        [Parameter] public string Class { get; set; }
        [Parameter] public bool Enabled { get; set; } = true;
        [Parameter] public EventCallback<TreeListCommandEventArgs> OnClick { get; set; }
        [Parameter] public RenderFragment ChildContent { get; set; }

        private async Task ClickAsync()
        {
            var args = new TreeListCommandEventArgs { Item = Row?.Item, Command = Command };
            await OnClick.InvokeAsync(args);
            if (Row?.Owner != null && !args.IsCancelled && !string.IsNullOrEmpty(Command))
            {
                await Row.Owner.CommandAsync(Command, Row.Item);
            }
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "button");
            AddAdditional(builder, 1);
            builder.AddAttribute(2, "type", "button");
            builder.AddAttribute(3, "class", Css("k-button k-treelist-command", Class));
            builder.AddAttribute(4, "disabled", !Enabled);
            builder.AddAttribute(5, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ClickAsync));
            IconRenderer.Render(builder, Icon);
            builder.AddContent(6, ChildContent);
            builder.CloseElement();
        }
    }

    /// <summary>Rows in a hierarchy (IdField/ParentIdField, or each item's Items), with expand/collapse.</summary>
    public class TelerikTreeList<TItem> : TableBase<TItem>
    {
        private readonly HashSet<object> expanded = new();

        [Parameter] public string IdField { get; set; }
        [Parameter] public string ParentIdField { get; set; }
        [Parameter] public string ItemsField { get; set; } = "Items";
        [Parameter] public TreeListSelectionMode SelectionMode { get; set; } = TreeListSelectionMode.None;
        [Parameter] public TreeListEditMode EditMode { get; set; } = TreeListEditMode.None;
        [Parameter] public EventCallback<TreeListRowClickEventArgs> OnRowClick { get; set; }
        [Parameter] public EventCallback<TreeListRowDropEventArgs<TItem>> OnRowDrop { get; set; }
        [Parameter] public EventCallback<TreeListStateEventArgs<TItem>> OnStateChanged { get; set; }
        [Parameter] public EventCallback<TreeListCommandEventArgs> OnCommand { get; set; }
        [Parameter] public RenderFragment TreeListColumns { get; set; }

        protected override bool MultipleSelection => SelectionMode == TreeListSelectionMode.Multiple;
        protected override bool SelectionEnabled => SelectionMode != TreeListSelectionMode.None;

        private bool Flat => !string.IsNullOrEmpty(IdField) && !string.IsNullOrEmpty(ParentIdField);

        private IEnumerable<TItem> ChildrenOf(TItem parent)
        {
            if (Flat)
            {
                var id = ItemReader.GetValue(parent, IdField);
                return (Data ?? Enumerable.Empty<TItem>()).Where(i => id != null && Equals(ItemReader.GetValue(i, ParentIdField), id));
            }
            return ItemReader.GetValue(parent, ItemsField) is IEnumerable children and not string ? children.OfType<TItem>() : Enumerable.Empty<TItem>();
        }

        private IEnumerable<TItem> Roots()
        {
            var data = Data ?? Enumerable.Empty<TItem>();
            if (!Flat)
            {
                return data;
            }
            var ids = new HashSet<object>(data.Select(i => ItemReader.GetValue(i, IdField)).Where(v => v != null));
            return data.Where(i => ItemReader.GetValue(i, ParentIdField) is not { } parent || !ids.Contains(parent));
        }

        /// <summary>The visible rows in tree order, with their depth.</summary>
        private List<(TItem Item, int Level)> VisibleRows()
        {
            var rows = new List<(TItem, int)>();
            void Walk(IEnumerable<TItem> items, int level)
            {
                foreach (var item in items)
                {
                    rows.Add((item, level));
                    if (item != null && expanded.Contains(item))
                    {
                        Walk(ChildrenOf(item), level + 1);
                    }
                }
            }
            Walk(Query(Roots()), 0);
            return rows;
        }

        protected override List<TItem> ShownItems
        {
            get
            {
                var rows = VisibleRows().Select(r => r.Item);
                return (Pageable ? rows.Skip((Math.Max(1, Page) - 1) * PageSize).Take(PageSize) : rows).ToList();
            }
        }

        public void Rebind() => Refresh();

        protected override Task ReloadAsync()
        {
            Refresh();
            return Task.CompletedTask;
        }

        public TreeListState<TItem> GetState() => new() { ExpandedItems = expanded.OfType<TItem>().ToList(), SelectedItems = Selection };

        public async Task SetStateAsync(TreeListState<TItem> state)
        {
            if (state != null)
            {
                expanded.Clear();
                foreach (var item in state.ExpandedItems ?? new List<TItem>())
                {
                    expanded.Add(item);
                }
                if (state.SelectedItems != null)
                {
                    SelectedItems = state.SelectedItems.ToList();
                    if (IsRendered)
                    {
                        await SelectedItemsChanged.InvokeAsync(SelectedItems);
                    }
                }
            }
            Refresh();
        }

        /// <summary>
        /// Every command, including Edit, Save, Cancel, Add and Delete, goes only to OnCommand,
        /// with no built-in editing. Telerik's tree list handles these commands itself and raises
        /// OnEdit, OnUpdate, OnCreate, OnCancel and OnDelete.
        /// </summary>
        public override async Task CommandAsync(string command, object item)
            => await OnCommand.InvokeAsync(new TreeListCommandEventArgs { Item = item, Command = command });

        private async Task ToggleExpandedAsync(TItem item)
        {
            if (!expanded.Remove(item))
            {
                expanded.Add(item);
            }
            await OnStateChanged.InvokeAsync(new TreeListStateEventArgs<TItem> { TreeListState = GetState(), PropertyName = nameof(TreeListState<TItem>.ExpandedItems) });
        }

        private async Task RowClickAsync(TItem item)
        {
            await OnRowClick.InvokeAsync(new TreeListRowClickEventArgs { Item = item });
            if (SelectionEnabled)
            {
                await ToggleSelectedAsync(item);
            }
        }

        private async Task DropAsync(TItem destination)
        {
            if (RowDrag<TItem>.Source == null)
            {
                return;
            }
            var item = RowDrag<TItem>.Item;
            RowDrag<TItem>.Source = null;
            await OnRowDrop.InvokeAsync(new TreeListRowDropEventArgs<TItem>
            {
                Item = item,
                Items = new List<TItem> { item },
                DestinationItem = destination,
                DestinationTreeList = this,
                DropPosition = TreeListRowDropPosition.After,
            });
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            var rows = VisibleRows();
            var total = rows.Count;
            if (Pageable)
            {
                rows = rows.Skip((Math.Max(1, Page) - 1) * PageSize).Take(PageSize).ToList();
            }
            RenderCascade(builder, 0, b =>
            {
                b.OpenElement(0, "div");
                b.AddMultipleAttributes(1, AdditionalAttributes);
                b.AddAttribute(2, "class", Css("k-treelist k-grid", Class));
                b.AddAttribute(3, "style", Style(("width", Width), ("height", Height), ("overflow", string.IsNullOrEmpty(Height) ? null : "auto")));
                b.AddContent(4, TreeListColumns);
                b.AddContent(5, ChildContent);
                b.OpenElement(6, "table");
                b.AddAttribute(7, "class", "k-grid-table");
                b.AddAttribute(8, "role", "treegrid");
                b.OpenRegion(9);
                RenderHeaderRow(b, false);
                b.CloseRegion();
                b.OpenElement(10, "tbody");
                var firstExpandable = VisibleColumns.OfType<TreeListColumn>().FirstOrDefault(c => c.Expandable) ?? VisibleColumns.FirstOrDefault();
                foreach (var (item, level) in rows)
                {
                    var row = new TableRowContext { Item = item, Owner = this };
                    var hasChildren = item != null && ChildrenOf(item).Any();
                    b.OpenElement(11, "tr");
                    b.SetKey(item);
                    b.AddAttribute(12, "class", Css("k-master-row", IsSelected(item) ? "k-selected" : null));
                    b.AddAttribute(13, "aria-level", level + 1);
                    b.AddAttribute(14, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => RowClickAsync(item)));
                    if (RowDraggable)
                    {
                        b.AddAttribute(15, "draggable", "true");
                        b.AddAttribute(16, "ondragstart", EventCallback.Factory.Create<DragEventArgs>(this, () => { RowDrag<TItem>.Source = this; RowDrag<TItem>.Item = item; }));
                        b.AddAttribute(17, "ondragover", EventCallback.Factory.Create<DragEventArgs>(this, () => { }));
                        b.AddEventPreventDefaultAttribute(18, "ondragover", true);
                        b.AddAttribute(19, "ondrop", EventCallback.Factory.Create<DragEventArgs>(this, () => DropAsync(item)));
                    }
                    foreach (var column in VisibleColumns)
                    {
                        b.OpenElement(20, "td");
                        b.SetKey(column);
                        if (column == firstExpandable)
                        {
                            b.OpenElement(21, "span");
                            b.AddAttribute(22, "style", $"display: inline-block; width: {level * 1.5}em;");
                            b.CloseElement();
                            if (hasChildren)
                            {
                                b.OpenElement(23, "button");
                                b.AddAttribute(24, "type", "button");
                                b.AddAttribute(25, "class", "k-button k-treelist-toggle");
                                b.AddAttribute(26, "aria-expanded", expanded.Contains(item) ? "true" : "false");
                                b.AddAttribute(27, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ToggleExpandedAsync(item)));
                                b.AddEventStopPropagationAttribute(28, "onclick", true);
                                IconRenderer.Render(b, expanded.Contains(item) ? "caret-alt-down" : "caret-alt-right");
                                b.CloseElement();
                            }
                        }
                        column.RenderCell(b, row);
                        b.CloseElement();
                    }
                    b.CloseElement();
                }
                b.CloseElement();
                b.CloseElement();
                if (Pageable)
                {
                    RenderPager(b, 30, total);
                }
                b.CloseElement();
            });
        }
    }
}
