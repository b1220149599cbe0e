// Stand-in for Telerik UI for Blazor: drop-down list, combo box, multi-select, radio group, list box
// and validation message, choosing from Data by TextField/ValueField (the item itself when no field).
using System.Linq.Expressions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace Telerik.Blazor.Components
{
    /// <summary>
    /// Renders these Telerik-named list inputs as plain HTML, unlike Telerik, whose drop-down list,
    /// combo box and multi-select open a popup list. The drop-down list and combo box become a
    /// native select whose option values are item indexes, which are mapped back to values through
    /// ValueField. The multi-select becomes chips plus a select that adds the picked item. List
    /// boxes find their partners by Id in a static registry shared by every instance of one item
    /// type.
    /// </summary>
    public class TelerikDropDownList<TItem, TValue> : TelerikInputBase<TValue>
    {
        private string filterText = string.Empty;

        [Parameter] public IEnumerable<TItem> Data { get; set; }
        [Parameter] public string TextField { get; set; }
        [Parameter] public string ValueField { get; set; }
        [Parameter] public string GroupField { get; set; }
        [Parameter] public string DefaultText { get; set; }
        [Parameter] public bool Filterable { get; set; }
        [Parameter] public StringFilterOperator FilterOperator { get; set; } = StringFilterOperator.StartsWith;
        /// <summary>
        /// Nothing in this stub reads EnableVirtualization, so every item is always rendered,
        /// unlike Telerik, where it renders only the visible part of a long list.
        /// </summary>
        [Parameter] public bool EnableVirtualization { get; set; }
        [Parameter] public RenderFragment<TItem> ItemTemplate { get; set; }
        [Parameter] public RenderFragment<TItem> ValueTemplate { get; set; }
        [Parameter] public RenderFragment DropDownListSettings { get; set; }
        [Parameter] public RenderFragment ChildContent { get; set; }

        protected virtual string ComponentCss => "k-dropdownlist k-picker";
        protected virtual string EmptyText => DefaultText;

        protected List<TItem> Items => Data?.ToList() ?? new List<TItem>();

        protected TValue ValueOf(TItem item) => ItemReader.GetItemValue<TValue>(item, ValueField);

        protected bool IsSelected(TItem item) => EqualityComparer<TValue>.Default.Equals(ValueOf(item), Value);

        protected bool PassesFilter(TItem item)
        {
            if (!Filterable || string.IsNullOrEmpty(filterText))
            {
                return true;
            }
            var text = ItemReader.GetText(item, TextField);
            return FilterOperator switch
            {
                StringFilterOperator.Contains => text.Contains(filterText, StringComparison.CurrentCultureIgnoreCase),
                StringFilterOperator.EndsWith => text.EndsWith(filterText, StringComparison.CurrentCultureIgnoreCase),
                StringFilterOperator.IsEqualTo => string.Equals(text, filterText, StringComparison.CurrentCultureIgnoreCase),
                _ => text.StartsWith(filterText, StringComparison.CurrentCultureIgnoreCase),
            };
        }

        private Task ChooseAsync(List<TItem> items, ChangeEventArgs e)
        {
            var text = e.Value?.ToString();
            if (int.TryParse(text, out var index) && index >= 0 && index < items.Count)
            {
                return CommitAsync(ValueOf(items[index]));
            }
            return CommitAsync(default);
        }

        protected void RenderFilter(RenderTreeBuilder builder)
        {
            if (!Filterable)
            {
                return;
            }
            builder.OpenElement(0, "input");
            builder.AddAttribute(1, "type", "search");
            builder.AddAttribute(2, "class", "k-input-inner k-list-filter");
            builder.AddAttribute(3, "placeholder", "Filter...");
            builder.AddAttribute(4, "value", filterText);
            builder.AddAttribute(5, "disabled", !Enabled);
            builder.AddAttribute(6, "oninput", EventCallback.Factory.Create<ChangeEventArgs>(this, e => filterText = e.Value?.ToString() ?? string.Empty));
            builder.CloseElement();
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            var items = Items;
            var selectedIndex = items.FindIndex(IsSelected);
            builder.OpenElement(0, "span");
            builder.AddAttribute(1, "class", WrapperCss(ComponentCss));
            builder.AddAttribute(2, "style", WidthStyle);
            builder.OpenRegion(3);
            RenderFilter(builder);
            builder.CloseRegion();
            builder.OpenElement(4, "select");
            AddAdditional(builder, 5);
            builder.AddAttribute(6, "class", "k-input-inner");
            AddCommonInputAttributes(builder, true);
            builder.AddAttribute(8, "value", selectedIndex >= 0 ? selectedIndex.ToString() : string.Empty);
            builder.AddAttribute(9, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, e => ChooseAsync(items, e)));
            if (EmptyText != null || selectedIndex < 0)
            {
                builder.OpenElement(10, "option");
                builder.AddAttribute(11, "value", string.Empty);
                builder.AddContent(12, EmptyText);
                builder.CloseElement();
            }
            var groups = string.IsNullOrEmpty(GroupField)
                ? new[] { (Key: (string)null, Indexes: Enumerable.Range(0, items.Count).ToList()) }
                : Enumerable.Range(0, items.Count).GroupBy(i => ItemReader.GetText(items[i], GroupField)).Select(g => (Key: g.Key, Indexes: g.ToList())).ToArray();
            foreach (var group in groups)
            {
                builder.OpenRegion(13);
                if (group.Key != null)
                {
                    builder.OpenElement(0, "optgroup");
                    builder.AddAttribute(1, "label", group.Key);
                }
                foreach (var index in group.Indexes)
                {
                    var item = items[index];
                    if (index != selectedIndex && !PassesFilter(item))
                    {
                        continue;
                    }
                    builder.OpenElement(2, "option");
                    builder.AddAttribute(3, "value", index.ToString());
                    builder.AddAttribute(4, "selected", index == selectedIndex);
                    if (ItemTemplate != null)
                    {
                        builder.AddContent(5, ItemTemplate(item));
                    }
                    else
                    {
                        builder.AddContent(6, ItemReader.GetText(item, TextField));
                    }
                    builder.CloseElement();
                }
                if (group.Key != null)
                {
                    builder.CloseElement();
                }
                builder.CloseRegion();
            }
            builder.CloseElement();
            if (ValueTemplate != null && selectedIndex >= 0)
            {
                builder.OpenElement(14, "span");
                builder.AddAttribute(15, "class", "k-input-value-template");
                builder.AddContent(16, ValueTemplate(items[selectedIndex]));
                builder.CloseElement();
            }
            builder.AddContent(17, DropDownListSettings);
            builder.AddContent(18, ChildContent);
            builder.CloseElement();
        }
    }

    /// <summary>Popup size of the drop-down lists; the plain select needs none.</summary>
    public class DropDownListPopupSettings : TelerikComponentBase
    {
        [Parameter] public string Height { get; set; }
        [Parameter] public string Width { get; set; }
        [Parameter] public string MaxHeight { get; set; }
        [Parameter] public string Class { get; set; }

        /// <summary>
        /// Renders nothing, and nothing reads Height, Width, MaxHeight or Class, whereas in Telerik
        /// these set the size and class of the drop-down popup.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder) { }
    }

    public class TelerikComboBox<TItem, TValue> : TelerikDropDownList<TItem, TValue>
    {
        /// <summary>
        /// Nothing in this stub reads AllowCustom or ClearButton: only values from Data can be
        /// chosen and no clear button is drawn. In Telerik, AllowCustom accepts typed text that
        /// matches no item, and ClearButton shows a button that empties the value.
        /// </summary>
        [Parameter] public bool AllowCustom { get; set; }
        [Parameter] public bool ClearButton { get; set; } = true;
        [Parameter] public RenderFragment ComboBoxSettings { get; set; }

        protected override string ComponentCss => "k-combobox k-input";
        protected override string EmptyText => DefaultText ?? Placeholder ?? string.Empty;

        protected override void OnParametersSet()
        {
            base.OnParametersSet();
            // Turns filtering on whatever the caller passed, unlike the Telerik combo box, where
            // Filterable is off unless set.
            Filterable = true;
        }
    }

    public class TelerikMultiSelect<TItem, TValue> : TelerikInputBase<List<TValue>>
    {
        private string filterText = string.Empty;

        [Parameter] public IEnumerable<TItem> Data { get; set; }
        [Parameter] public string TextField { get; set; }
        [Parameter] public string ValueField { get; set; }
        /// <summary>
        /// Nothing in this stub reads AutoClose, since there is no popup to close.
        /// </summary>
        [Parameter] public bool AutoClose { get; set; } = true;
        [Parameter] public bool Filterable { get; set; }
        [Parameter] public StringFilterOperator FilterOperator { get; set; } = StringFilterOperator.StartsWith;
        [Parameter] public RenderFragment<TItem> ItemTemplate { get; set; }
        [Parameter] public RenderFragment MultiSelectSettings { get; set; }
        [Parameter] public RenderFragment ChildContent { get; set; }

        private TValue ValueOf(TItem item) => ItemReader.GetItemValue<TValue>(item, ValueField);

        private bool IsChosen(TItem item) => Value?.Contains(ValueOf(item)) == true;

        private Task AddAsync(List<TItem> items, ChangeEventArgs e)
        {
            if (!int.TryParse(e.Value?.ToString(), out var index) || index < 0 || index >= items.Count)
            {
                return Task.CompletedTask;
            }
            var values = new List<TValue>(Value ?? new List<TValue>()) { ValueOf(items[index]) };
            filterText = string.Empty;
            return CommitValuesAsync(values);
        }

        private Task RemoveAsync(TItem item)
        {
            var values = new List<TValue>(Value ?? new List<TValue>());
            values.Remove(ValueOf(item));
            return CommitValuesAsync(values);
        }

        private async Task CommitValuesAsync(List<TValue> values)
        {
            Value = values;
            await ValueChanged.InvokeAsync(values);
            if (CascadedEditContext != null && FieldId is FieldIdentifier fid)
            {
                CascadedEditContext.NotifyFieldChanged(fid);
            }
            await OnChange.InvokeAsync(values);
        }

        private bool PassesFilter(TItem item)
        {
            if (!Filterable || string.IsNullOrEmpty(filterText))
            {
                return true;
            }
            var text = ItemReader.GetText(item, TextField);
            // Only Contains is honoured here, and every other operator, EndsWith and IsEqualTo
            // included, acts as StartsWith, unlike Telerik, which applies the chosen operator.
            return FilterOperator == StringFilterOperator.Contains
                ? text.Contains(filterText, StringComparison.CurrentCultureIgnoreCase)
                : text.StartsWith(filterText, StringComparison.CurrentCultureIgnoreCase);
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            var items = Data?.ToList() ?? new List<TItem>();
            builder.OpenElement(0, "div");
            AddAdditional(builder, 1);
            builder.AddAttribute(2, "class", WrapperCss("k-multiselect k-input"));
            builder.AddAttribute(3, "style", WidthStyle);
            builder.AddAttribute(4, "id", Id);
            builder.OpenElement(5, "ul");
            builder.AddAttribute(6, "class", "k-chip-list");
            foreach (var item in items.Where(IsChosen))
            {
                builder.OpenElement(7, "li");
                builder.AddAttribute(8, "class", "k-chip");
                builder.OpenElement(9, "span");
                builder.AddAttribute(10, "class", "k-chip-label");
                builder.AddContent(11, ItemReader.GetText(item, TextField));
                builder.CloseElement();
                if (Enabled && !ReadOnly)
                {
                    builder.OpenElement(12, "button");
                    builder.AddAttribute(13, "type", "button");
                    builder.AddAttribute(14, "class", "k-chip-remove-action");
                    builder.AddAttribute(15, "aria-label", "Remove");
                    builder.AddAttribute(16, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => RemoveAsync(item)));
                    builder.AddContent(17, "×");
                    builder.CloseElement();
                }
                builder.CloseElement();
            }
            builder.CloseElement();
            if (Filterable)
            {
                builder.OpenElement(18, "input");
                builder.AddAttribute(19, "type", "search");
                builder.AddAttribute(20, "class", "k-input-inner k-list-filter");
                builder.AddAttribute(21, "value", filterText);
                builder.AddAttribute(22, "disabled", !Enabled || ReadOnly);
                builder.AddAttribute(23, "oninput", EventCallback.Factory.Create<ChangeEventArgs>(this, e => filterText = e.Value?.ToString() ?? string.Empty));
                builder.CloseElement();
            }
            builder.OpenElement(24, "select");
            builder.AddAttribute(25, "class", "k-input-inner");
            builder.AddAttribute(26, "disabled", !Enabled || ReadOnly);
            builder.AddAttribute(27, "value", string.Empty);
            builder.AddAttribute(28, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, e => AddAsync(items, e)));
            builder.OpenElement(29, "option");
            builder.AddAttribute(30, "value", string.Empty);
            builder.AddContent(31, Placeholder);
            builder.CloseElement();
            for (var i = 0; i < items.Count; i++)
            {
                if (IsChosen(items[i]) || !PassesFilter(items[i]))
                {
                    continue;
                }
                builder.OpenElement(32, "option");
                builder.AddAttribute(33, "value", i.ToString());
                if (ItemTemplate != null)
                {
                    builder.AddContent(34, ItemTemplate(items[i]));
                }
                else
                {
                    builder.AddContent(35, ItemReader.GetText(items[i], TextField));
                }
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.AddContent(36, MultiSelectSettings);
            builder.AddContent(37, ChildContent);
            builder.CloseElement();
        }
    }

    public class TelerikRadioGroup<TItem, TValue> : TelerikInputBase<TValue>
    {
        private readonly string groupName = "radio-" + Guid.NewGuid().ToString("N");

        [Parameter] public IEnumerable<TItem> Data { get; set; }
        [Parameter] public string TextField { get; set; }
        [Parameter] public string ValueField { get; set; }
        [Parameter] public RadioGroupLayout Layout { get; set; } = RadioGroupLayout.Vertical;
        [Parameter] public RenderFragment<TItem> ItemTemplate { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            var items = Data?.ToList() ?? new List<TItem>();
            builder.OpenElement(0, "ul");
            AddAdditional(builder, 1);
            builder.AddAttribute(2, "id", Id);
            builder.AddAttribute(3, "role", "radiogroup");
            builder.AddAttribute(4, "class", WrapperCss(Css("k-radio-list", Layout == RadioGroupLayout.Horizontal ? "k-list-horizontal" : "k-list-vertical")));
            if (Layout == RadioGroupLayout.Horizontal)
            {
                builder.AddAttribute(5, "style", "display: flex; gap: 1em; list-style: none;");
            }
            for (var i = 0; i < items.Count; i++)
            {
                var item = items[i];
                var value = ItemReader.GetItemValue<TValue>(item, ValueField);
                var inputId = $"{Id ?? groupName}-{i}";
                builder.OpenElement(6, "li");
                builder.AddAttribute(7, "class", "k-radio-list-item");
                builder.OpenElement(8, "input");
                builder.AddAttribute(9, "type", "radio");
                builder.AddAttribute(10, "class", "k-radio");
                builder.AddAttribute(11, "id", inputId);
                builder.AddAttribute(12, "name", groupName);
                builder.AddAttribute(13, "checked", EqualityComparer<TValue>.Default.Equals(value, Value));
                builder.AddAttribute(14, "disabled", !Enabled);
                builder.AddAttribute(15, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, () => CommitAsync(value)));
                builder.CloseElement();
                builder.OpenElement(16, "label");
                builder.AddAttribute(17, "for", inputId);
                builder.AddAttribute(18, "class", "k-radio-label");
                if (ItemTemplate != null)
                {
                    builder.AddContent(19, ItemTemplate(item));
                }
                else
                {
                    builder.AddContent(20, ItemReader.GetText(item, TextField));
                }
                builder.CloseElement();
                builder.CloseElement();
            }
            builder.CloseElement();
        }
    }

    /// <summary>Shows the validation messages of the field named by For.</summary>
    public class TelerikValidationMessage<TValue> : TelerikComponentBase, IDisposable
    {
        private EditContext subscribed;

        [CascadingParameter] public EditContext CascadedEditContext { get; set; }
        [Parameter] public Expression<Func<TValue>> For { get; set; }
        [Parameter] public string Class { get; set; }
        [Parameter] public RenderFragment<IEnumerable<string>> Template { get; set; }

        protected override void OnParametersSet()
        {
            if (subscribed != CascadedEditContext)
            {
                if (subscribed != null)
                {
                    subscribed.OnValidationStateChanged -= OnValidationStateChanged;
                }
                subscribed = CascadedEditContext;
                if (subscribed != null)
                {
                    subscribed.OnValidationStateChanged += OnValidationStateChanged;
                }
            }
        }

        private void OnValidationStateChanged(object sender, ValidationStateChangedEventArgs e) => Refresh();

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            if (CascadedEditContext == null || For == null)
            {
                return;
            }
            var messages = CascadedEditContext.GetValidationMessages(FieldIdentifier.Create(For)).ToList();
            if (Template != null)
            {
                builder.AddContent(0, Template(messages));
                return;
            }
            foreach (var message in messages)
            {
                builder.OpenElement(1, "div");
                AddAdditional(builder, 2);
                builder.AddAttribute(3, "class", Css("k-form-error k-invalid-msg validation-message", Class));
                builder.AddContent(4, message);
                builder.CloseElement();
            }
        }

        public void Dispose()
        {
            if (subscribed != null)
            {
                subscribed.OnValidationStateChanged -= OnValidationStateChanged;
            }
        }
    }

    public class TelerikListBox<TData> : TelerikComponentBase, IListBoxTransfer, IDisposable
    {
        private static readonly Dictionary<string, TelerikListBox<TData>> ListBoxes = new();
        private static (TelerikListBox<TData> Source, TData Item)? dragged;

        [Parameter] public IEnumerable<TData> Data { get; set; }
        [Parameter] public string Id { get; set; }
        [Parameter] public string ConnectedListBoxId { get; set; }
        [Parameter] public List<string> DropSources { get; set; }
        [Parameter] public EventCallback<ListBoxDropEventArgs<TData>> OnDrop { get; set; }
        [Parameter] public EventCallback<ListBoxTransferEventArgs<TData>> OnTransfer { get; set; }
        [Parameter] public ListBoxSelectionMode SelectionMode { get; set; } = ListBoxSelectionMode.Single;
        [Parameter] public IEnumerable<TData> SelectedItems { get; set; }
        [Parameter] public EventCallback<IEnumerable<TData>> SelectedItemsChanged { get; set; }
        [Parameter] public IEnumerable<TData> Value { get; set; }
        [Parameter] public EventCallback<IEnumerable<TData>> ValueChanged { get; set; }
        [Parameter] public string TextField { get; set; }
        [Parameter] public string DisplayField { get; set; }
        [Parameter] public string Height { get; set; }
        [Parameter] public string Width { get; set; }
        [Parameter] public string Class { get; set; }
        [Parameter] public bool Enabled { get; set; } = true;
        [Parameter] public bool AllowTransferOnDoubleClick { get; set; }
        [Parameter] public RenderFragment<TData> ItemTemplate { get; set; }
        [Parameter] public RenderFragment ChildContent { get; set; }

        private IEnumerable<TData> Selection => SelectedItems ?? Value ?? Enumerable.Empty<TData>();

        protected override void OnParametersSet()
        {
            if (!string.IsNullOrEmpty(Id))
            {
                ListBoxes[Id] = this;
            }
        }

        /// <summary>Shows the data again after the caller changed it.</summary>
        public void Rebind() => Refresh();

        private async Task SelectAsync(TData item)
        {
            if (!Enabled)
            {
                return;
            }
            var selection = SelectionMode == ListBoxSelectionMode.Multiple
                ? (Selection.Contains(item) ? Selection.Where(i => !Equals(i, item)) : Selection.Append(item)).ToList()
                : new List<TData> { item };
            SelectedItems = selection;
            await SelectedItemsChanged.InvokeAsync(selection);
            await ValueChanged.InvokeAsync(selection);
        }

        /// <summary>The list box that handles transfers between this one and its partner.</summary>
        private TelerikListBox<TData> TransferOwner()
            => !string.IsNullOrEmpty(ConnectedListBoxId) ? this : ListBoxes.Values.FirstOrDefault(l => l.ConnectedListBoxId == Id && Id != null);

        internal async Task TransferToAsync(IEnumerable<TData> items)
        {
            var list = items.ToList();
            if (list.Count > 0 && !string.IsNullOrEmpty(ConnectedListBoxId))
            {
                await OnTransfer.InvokeAsync(new ListBoxTransferEventArgs<TData> { DestinationListBoxId = ConnectedListBoxId, Items = list });
                await ClearSelectionAsync();
            }
        }

        public Task TransferSelectedToAsync() => TransferToAsync(Selection);

        public async Task TransferFromAsync()
        {
            if (ConnectedListBoxId != null && ListBoxes.TryGetValue(ConnectedListBoxId, out var partner))
            {
                var list = partner.Selection.ToList();
                if (list.Count > 0)
                {
                    await OnTransfer.InvokeAsync(new ListBoxTransferEventArgs<TData> { DestinationListBoxId = Id, Items = list });
                    await partner.ClearSelectionAsync();
                }
            }
        }

        private async Task ClearSelectionAsync()
        {
            SelectedItems = new List<TData>();
            await SelectedItemsChanged.InvokeAsync(SelectedItems);
            Refresh();
        }

        private async Task DoubleClickAsync(TData item)
        {
            if (!AllowTransferOnDoubleClick || !Enabled)
            {
                return;
            }
            var owner = TransferOwner();
            if (owner == this)
            {
                await TransferToAsync(new[] { item });
            }
            else if (owner != null)
            {
                await owner.OnTransfer.InvokeAsync(new ListBoxTransferEventArgs<TData> { DestinationListBoxId = owner.Id, Items = new List<TData> { item } });
                await ClearSelectionAsync();
            }
        }

        private async Task DropAsync(int index)
        {
            if (dragged is not { } drag || !Enabled)
            {
                return;
            }
            dragged = null;
            if (drag.Source != this && DropSources?.Contains(drag.Source.Id) != true)
            {
                return;
            }
            await drag.Source.OnDrop.InvokeAsync(new ListBoxDropEventArgs<TData>
            {
                Payload = new List<TData> { drag.Item },
                DestinationListBoxId = Id,
                DestinationIndex = index,
            });
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            var items = Data?.ToList() ?? new List<TData>();
            var field = DisplayField ?? TextField;
            builder.OpenElement(0, "div");
            AddAdditional(builder, 1);
            builder.AddAttribute(2, "id", Id);
            builder.AddAttribute(3, "class", Css("k-listbox", Enabled ? null : "k-disabled", Class));
            builder.AddAttribute(4, "style", Style(("width", Width)));
            builder.OpenComponent<CascadingValue<IListBoxTransfer>>(5);
            builder.AddComponentParameter(6, "Value", this);
            builder.AddComponentParameter(7, "IsFixed", true);
            builder.AddComponentParameter(8, "ChildContent", ChildContent);
            builder.CloseComponent();
            builder.OpenElement(9, "ul");
            builder.AddAttribute(10, "class", "k-list-ul");
            builder.AddAttribute(11, "role", "listbox");
            builder.AddAttribute(12, "style", Style(("height", Height), ("overflow-y", string.IsNullOrEmpty(Height) ? null : "auto")));
            builder.AddAttribute(13, "ondragover", EventCallback.Factory.Create<DragEventArgs>(this, () => { }));
            builder.AddEventPreventDefaultAttribute(14, "ondragover", true);
            builder.AddAttribute(15, "ondrop", EventCallback.Factory.Create<DragEventArgs>(this, () => DropAsync(items.Count)));
            for (var i = 0; i < items.Count; i++)
            {
                var item = items[i];
                var index = i;
                var selected = Selection.Contains(item);
                builder.OpenElement(16, "li");
                builder.AddAttribute(17, "class", Css("k-list-item", selected ? "k-selected" : null));
                builder.AddAttribute(18, "role", "option");
                builder.AddAttribute(19, "aria-selected", selected ? "true" : "false");
                builder.AddAttribute(20, "draggable", Enabled ? "true" : "false");
                builder.AddAttribute(21, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => SelectAsync(item)));
                builder.AddAttribute(22, "ondblclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => DoubleClickAsync(item)));
                builder.AddAttribute(23, "ondragstart", EventCallback.Factory.Create<DragEventArgs>(this, () => dragged = (this, item)));
                builder.AddAttribute(24, "ondrop", EventCallback.Factory.Create<DragEventArgs>(this, () => DropAsync(index)));
                builder.AddEventStopPropagationAttribute(25, "ondrop", true);
                if (ItemTemplate != null)
                {
                    builder.AddContent(26, ItemTemplate(item));
                }
                else
                {
                    builder.AddContent(27, ItemReader.GetText(item, field));
                }
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.CloseElement();
        }

        public void Dispose()
        {
            if (Id != null && ListBoxes.TryGetValue(Id, out var registered) && registered == this)
            {
                ListBoxes.Remove(Id);
            }
        }
    }

    /// <summary>Tool bar of a list box, holding its transfer tools.</summary>
    public class ListBoxToolBar : TelerikComponentBase
    {
        [Parameter] public bool Visible { get; set; } = true;
        [Parameter] public RenderFragment ChildContent { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            if (!Visible)
            {
                return;
            }
            builder.OpenElement(0, "div");
            AddAdditional(builder, 1);
            builder.AddAttribute(2, "class", "k-listbox-actions");
            builder.AddContent(3, ChildContent);
            builder.CloseElement();
        }
    }

    /// <summary>What the transfer tools ask of the list box they sit in, whatever its item type.</summary>
    public interface IListBoxTransfer
    {
        Task TransferSelectedToAsync();
        Task TransferFromAsync();
    }

    /// <summary>Base of the list box tools: a button telling the list box to transfer.</summary>
    public abstract class ListBoxToolBase : TelerikComponentBase
    {
        [CascadingParameter] public IListBoxTransfer ListBox { get; set; }

        protected abstract string Label { get; }
        protected abstract Task TransferAsync(IListBoxTransfer listBox);

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "button");
            AddAdditional(builder, 1);
            builder.AddAttribute(2, "type", "button");
            builder.AddAttribute(3, "class", "k-button k-listbox-tool");
            builder.AddAttribute(4, "title", Label);
            builder.AddAttribute(5, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ListBox == null ? Task.CompletedTask : TransferAsync(ListBox)));
            builder.AddContent(6, Label);
            builder.CloseElement();
        }
    }

    public class ListBoxToolBarTransferToTool : ListBoxToolBase
    {
        protected override string Label => "›";
        protected override Task TransferAsync(IListBoxTransfer listBox) => listBox.TransferSelectedToAsync();
    }

    public class ListBoxToolBarTransferFromTool : ListBoxToolBase
    {
        protected override string Label => "‹";
        protected override Task TransferAsync(IListBoxTransfer listBox) => listBox.TransferFromAsync();
    }

    public class ListBoxDropEventArgs<T>
    {
        public IEnumerable<T> Payload { get; set; }
        public IEnumerable<T> Items { get => Payload; set => Payload = value; }
        public string DestinationListBoxId { get; set; }
        public int? DestinationIndex { get; set; }
    }

    public class ListBoxTransferEventArgs<T>
    {
        public string DestinationListBoxId { get; set; }
        public IEnumerable<T> Items { get; set; }
    }
}
