// Stand-in for Telerik UI for Blazor: the form, its items and groups, and their renderers. The form
// lays out its items (an editor by the field's type where an item has no Template) inside an EditForm
// with its Model or EditContext, and submits through OnSubmit/OnValidSubmit/OnInvalidSubmit.
using System.Linq.Expressions;
using System.Reflection;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;

namespace Telerik.Blazor.Components
{
    /// <summary>An entry of a form: an item or a group.</summary>
    public interface IFormItemBase
    {
    }

    public interface IFormItem : IFormItemBase
    {
        string Field { get; set; }
        string LabelText { get; set; }
    }

    public interface IFormGroup : IFormItemBase
    {
        string Id { get; set; }
        string LabelText { get; set; }
        List<IFormItemBase> Items { get; }
    }

    public class FormItemsTemplateContext
    {
        public List<IFormItemBase> Items { get; set; } = new();
    }

    public class FormGroupRendererTemplateContext
    {
        public IFormGroup Group { get; set; }
        public List<IFormItemBase> Items { get; set; } = new();
    }

    public class TelerikForm : TelerikComponentBase
    {
        /// <summary>
        /// Key under which a validator may store, in EditContext.Properties, a Func&lt;Task&lt;bool&gt;&gt;
        /// validating the form asynchronously; the form's submit uses it instead of EditContext.Validate().
        /// </summary>
        public const string AsyncValidationKey = "ValidateAsync";

        private readonly List<IFormItemBase> items = new();
        private bool itemsReady;
        private bool editContextGiven;

        [Parameter] public object Model { get; set; }
        [Parameter] public EditContext EditContext { get; set; }
        [Parameter] public EventCallback<EditContext> OnSubmit { get; set; }
        [Parameter] public EventCallback<EditContext> OnValidSubmit { get; set; }
        [Parameter] public EventCallback<EditContext> OnInvalidSubmit { get; set; }
        /// <summary>
        /// This stub never raises OnUpdate, whereas Telerik raises it when a value in the form
        /// changes.
        /// </summary>
        [Parameter] public EventCallback<FormUpdateEventArgs> OnUpdate { get; set; }
        [Parameter] public string Class { get; set; }
        [Parameter] public string Id { get; set; }
        [Parameter] public string Width { get; set; }
        [Parameter] public int Columns { get; set; }
        [Parameter] public string ColumnSpacing { get; set; }
        [Parameter] public FormOrientation Orientation { get; set; } = FormOrientation.Vertical;
        [Parameter] public FormValidationMessageType ValidationMessageType { get; set; } = FormValidationMessageType.Inline;
        [Parameter] public RenderFragment FormItems { get; set; }
        [Parameter] public RenderFragment<FormItemsTemplateContext> FormItemsTemplate { get; set; }
        [Parameter] public RenderFragment FormValidation { get; set; }
        [Parameter] public RenderFragment FormButtons { get; set; }
        [Parameter] public RenderFragment ChildContent { get; set; }

        internal void Register(IFormItemBase item)
        {
            if (!items.Contains(item))
            {
                items.Add(item);
                // Items come and go while the form re-renders: the template waits until they settle.
                itemsReady = false;
                Refresh();
            }
        }

        internal void Unregister(IFormItemBase item)
        {
            if (items.Remove(item))
            {
                itemsReady = false;
                Refresh();
            }
        }

        public override Task SetParametersAsync(ParameterView parameters)
        {
            editContextGiven = parameters.TryGetValue<EditContext>(nameof(EditContext), out var given) && given != null;
            return base.SetParametersAsync(parameters);
        }

        protected override void OnParametersSet()
        {
            if (!editContextGiven && Model != null && (EditContext == null || !ReferenceEquals(EditContext.Model, Model)))
            {
                EditContext = new EditContext(Model);
            }
        }

        protected override void OnAfterRender(bool firstRender)
        {
            if (!itemsReady)
            {
                itemsReady = true;
                StateHasChanged();
            }
        }

        private async Task SubmitAsync(EditContext context)
        {
            if (OnSubmit.HasDelegate)
            {
                await OnSubmit.InvokeAsync(context);
                return;
            }
            var valid = context.Properties.TryGetValue(AsyncValidationKey, out var hook) && hook is Func<Task<bool>> validateAsync
                ? await validateAsync()
                : context.Validate();
            await (valid ? OnValidSubmit : OnInvalidSubmit).InvokeAsync(context);
        }

        internal static string GridStyle(int columns, string columnSpacing)
            => columns > 1 ? $"display: grid; grid-template-columns: repeat({columns}, minmax(0, 1fr));{(string.IsNullOrEmpty(columnSpacing) ? string.Empty : $" column-gap: {columnSpacing.TrimEnd(';')};")}" : null;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            if (EditContext == null)
            {
                return;
            }
            builder.OpenComponent<EditForm>(0);
            var attributes = new Dictionary<string, object>(AdditionalAttributes ?? new Dictionary<string, object>())
            {
                ["class"] = Css("k-form", Orientation == FormOrientation.Horizontal ? "k-form-horizontal" : "k-form-vertical", Class),
            };
            if (!string.IsNullOrEmpty(Id))
            {
                attributes["id"] = Id;
            }
            if (!string.IsNullOrEmpty(Width))
            {
                attributes["style"] = $"width: {Width.TrimEnd(';')};";
            }
            builder.AddComponentParameter(1, "AdditionalAttributes", attributes);
            builder.AddComponentParameter(2, "EditContext", EditContext);
            builder.AddComponentParameter(3, "OnSubmit", EventCallback.Factory.Create<EditContext>(this, SubmitAsync));
            builder.AddComponentParameter(4, "ChildContent", (RenderFragment<EditContext>)(context => b =>
            {
                b.OpenComponent<CascadingValue<TelerikForm>>(0);
                b.AddComponentParameter(1, "Value", this);
                b.AddComponentParameter(2, "IsFixed", true);
                b.AddComponentParameter(3, "ChildContent", (RenderFragment)(inner =>
                {
                    inner.AddContent(0, FormValidation);
                    inner.AddContent(1, FormItems);
                    inner.AddContent(2, ChildContent);
                    inner.OpenElement(3, "div");
                    inner.AddAttribute(4, "class", "k-form-layout");
                    inner.AddAttribute(5, "style", GridStyle(Columns, ColumnSpacing));
                    if (itemsReady)
                    {
                        if (FormItemsTemplate != null)
                        {
                            inner.AddContent(6, FormItemsTemplate(new FormItemsTemplateContext { Items = items.ToList() }));
                        }
                        else
                        {
                            // When no items have registered, this stub lays out no fields at all,
                            // whereas Telerik generates an editor for each public property of the
                            // model when no FormItems are given.
                            foreach (var item in items.ToList())
                            {
                                inner.OpenRegion(7);
                                if (item is FormItem formItem)
                                {
                                    formItem.RenderBlock(inner);
                                }
                                else if (item is FormGroup group)
                                {
                                    group.RenderBlock(inner, null);
                                }
                                inner.CloseRegion();
                            }
                        }
                    }
                    inner.CloseElement();
                    inner.OpenElement(8, "div");
                    inner.AddAttribute(9, "class", "k-form-buttons");
                    if (FormButtons != null)
                    {
                        inner.AddContent(10, FormButtons);
                    }
                    else
                    {
                        inner.OpenComponent<TelerikButton>(11);
                        inner.AddComponentParameter(12, "ButtonType", ButtonType.Submit);
                        inner.AddComponentParameter(13, "ThemeColor", "primary");
                        inner.AddComponentParameter(14, "ChildContent", (RenderFragment)(t => t.AddContent(0, "Submit")));
                        inner.CloseComponent();
                    }
                    inner.CloseElement();
                }));
                b.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }

    public class FormUpdateEventArgs
    {
        public object Model { get; set; }
        public string Field { get; set; }
    }

    /// <summary>An item of a form: registers with its group or form; renders where the form or a renderer puts it.</summary>
    public class FormItem : TelerikComponentBase, IFormItem, IDisposable
    {
        [CascadingParameter] public TelerikForm Form { get; set; }
        [CascadingParameter] public FormGroup Group { get; set; }
        [Parameter] public string Field { get; set; }
        [Parameter] public string LabelText { get; set; }
        [Parameter] public string Class { get; set; }
        [Parameter] public string Id { get; set; }
        [Parameter] public bool Enabled { get; set; } = true;
        [Parameter] public int? ColSpan { get; set; }
        [Parameter] public string Hint { get; set; }
        [Parameter] public Type FieldType { get; set; }
        [Parameter] public RenderFragment Template { get; set; }

        protected override void OnInitialized()
        {
            base.OnInitialized();
            if (Group != null)
            {
                Group.Register(this);
            }
            else
            {
                Form?.Register(this);
            }
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder) { }

        /// <summary>Renders the item: its Template, or a label, an editor by the field's type, hint and messages.</summary>
        internal void RenderBlock(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddMultipleAttributes(1, AdditionalAttributes);
            builder.AddAttribute(2, "class", Css("k-form-field", Class));
            builder.AddAttribute(3, "style", ColSpan > 1 ? $"grid-column: span {ColSpan};" : null);
            if (Template != null)
            {
                builder.AddContent(4, Template);
            }
            else
            {
                var id = Id ?? Field;
                builder.OpenElement(5, "label");
                builder.AddAttribute(6, "class", Css("k-label k-form-label", Enabled ? null : "k-disabled"));
                builder.AddAttribute(7, "for", id);
                builder.AddContent(8, LabelText ?? Field);
                builder.CloseElement();
                builder.OpenElement(9, "div");
                builder.AddAttribute(10, "class", "k-form-field-wrap");
                builder.OpenRegion(11);
                RenderEditor(builder, id);
                builder.CloseRegion();
                if (!string.IsNullOrEmpty(Hint))
                {
                    builder.OpenElement(12, "div");
                    builder.AddAttribute(13, "class", "k-form-hint");
                    builder.AddContent(14, Hint);
                    builder.CloseElement();
                }
                builder.CloseElement();
            }
            builder.CloseElement();
        }

        private static readonly MethodInfo RenderTypedMethod = typeof(FormItem).GetMethod(nameof(RenderTyped), BindingFlags.NonPublic | BindingFlags.Instance);

        private void RenderEditor(RenderTreeBuilder builder, string id)
        {
            var model = Form?.EditContext?.Model;
            if (model == null || string.IsNullOrEmpty(Field))
            {
                return;
            }
            var parts = Field.Split('.');
            var owner = parts.Length == 1 ? model : ItemReader.GetValue(model, string.Join(".", parts.Take(parts.Length - 1)));
            var property = owner?.GetType().GetProperty(parts[^1], BindingFlags.Public | BindingFlags.Instance);
            if (property == null)
            {
                return;
            }
            RenderTypedMethod.MakeGenericMethod(property.PropertyType).Invoke(this, new object[] { builder, owner, property, id });
        }

        private void RenderTyped<T>(RenderTreeBuilder builder, object owner, PropertyInfo property, string id)
        {
            var expression = Expression.Lambda<Func<T>>(Expression.Property(Expression.Constant(owner), property));
            var type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            Type editor;
            if (type == typeof(string))
            {
                editor = typeof(TelerikTextBox);
            }
            else if (type == typeof(bool))
            {
                editor = typeof(TelerikCheckBox<T>);
            }
            else if (type == typeof(DateTime) || type == typeof(DateOnly) || type == typeof(DateTimeOffset))
            {
                editor = typeof(TelerikDatePicker<T>);
            }
            else if (type == typeof(TimeOnly))
            {
                editor = typeof(TelerikTimePicker<T>);
            }
            else if (type.IsEnum)
            {
                editor = typeof(TelerikDropDownList<T, T>);
            }
            else if (type.IsPrimitive || type == typeof(decimal))
            {
                editor = typeof(TelerikNumericTextBox<T>);
            }
            else
            {
                builder.AddContent(0, ItemReader.Format(property.GetValue(owner), null));
                return;
            }
            var enabled = Enabled && property.CanWrite;
            builder.OpenComponent(1, editor);
            builder.AddComponentParameter(2, "Value", (T)property.GetValue(owner));
            builder.AddComponentParameter(3, "ValueChanged", EventCallback.Factory.Create<T>((object)Form ?? this, value => property.SetValue(owner, value)));
            builder.AddComponentParameter(4, "ValueExpression", expression);
            builder.AddComponentParameter(5, "Id", id);
            builder.AddComponentParameter(6, "Enabled", enabled);
            if (type.IsEnum)
            {
                builder.AddComponentParameter(7, "Data", Enum.GetValues(type).Cast<object>().Select(v => (T)v).ToList());
            }
            builder.CloseComponent();
            // Tooltip is treated like Inline here, so an inline message is rendered under the
            // editor, whereas Telerik shows the message in a tooltip for that setting.
            if (Form?.ValidationMessageType != FormValidationMessageType.None)
            {
                builder.OpenComponent<TelerikValidationMessage<T>>(8);
                builder.AddComponentParameter(9, "For", expression);
                builder.CloseComponent();
            }
        }

        public void Dispose()
        {
            if (Group != null)
            {
                Group.Unregister(this);
            }
            else
            {
                Form?.Unregister(this);
            }
        }
    }

    /// <summary>A group of form items with a legend and its own columns.</summary>
    public class FormGroup : TelerikComponentBase, IFormGroup, IDisposable
    {
        private readonly List<IFormItemBase> items = new();

        [CascadingParameter] public TelerikForm Form { get; set; }
        [Parameter] public string Id { get; set; }
        [Parameter] public string LabelText { get; set; }
        [Parameter] public string Class { get; set; }
        [Parameter] public int Columns { get; set; }
        [Parameter] public string ColumnSpacing { get; set; }
        [Parameter] public RenderFragment ChildContent { get; set; }

        public List<IFormItemBase> Items => items;

        internal void Register(IFormItemBase item)
        {
            if (!items.Contains(item))
            {
                items.Add(item);
                Form?.Refresh();
            }
        }

        internal void Unregister(IFormItemBase item)
        {
            if (items.Remove(item))
            {
                Form?.Refresh();
            }
        }

        protected override void OnInitialized()
        {
            base.OnInitialized();
            Form?.Register(this);
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<CascadingValue<FormGroup>>(0);
            builder.AddComponentParameter(1, "Value", this);
            builder.AddComponentParameter(2, "IsFixed", true);
            builder.AddComponentParameter(3, "ChildContent", ChildContent);
            builder.CloseComponent();
        }

        /// <summary>Renders the group: a fieldset with its legend and its items (or the given template).</summary>
        internal void RenderBlock(RenderTreeBuilder builder, RenderFragment<FormGroupRendererTemplateContext> template)
        {
            builder.OpenElement(0, "fieldset");
            builder.AddMultipleAttributes(1, AdditionalAttributes);
            builder.AddAttribute(2, "class", Css("k-form-fieldset", Class));
            builder.AddAttribute(3, "id", Id);
            if (!string.IsNullOrEmpty(LabelText))
            {
                builder.OpenElement(4, "legend");
                builder.AddAttribute(5, "class", "k-form-legend");
                builder.AddContent(6, LabelText);
                builder.CloseElement();
            }
            builder.OpenElement(7, "div");
            builder.AddAttribute(8, "class", "k-form-layout");
            builder.AddAttribute(9, "style", TelerikForm.GridStyle(Columns, ColumnSpacing));
            if (template != null)
            {
                builder.AddContent(10, template(new FormGroupRendererTemplateContext { Group = this, Items = items.ToList() }));
            }
            else
            {
                foreach (var item in items.OfType<FormItem>().ToList())
                {
                    builder.OpenRegion(11);
                    item.RenderBlock(builder);
                    builder.CloseRegion();
                }
            }
            builder.CloseElement();
            builder.CloseElement();
        }

        public void Dispose() => Form?.Unregister(this);
    }

    /// <summary>Renders one form item where a FormItemsTemplate puts it.</summary>
    public class TelerikFormItemRenderer : TelerikComponentBase
    {
        [Parameter] public IFormItem Item { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            if (Item is FormItem item)
            {
                item.RenderBlock(builder);
            }
        }
    }

    /// <summary>Renders one form group where a FormItemsTemplate puts it, optionally through a template.</summary>
    public class TelerikFormGroupRenderer : TelerikComponentBase
    {
        [Parameter] public IFormGroup Group { get; set; }
        [Parameter] public RenderFragment<FormGroupRendererTemplateContext> Template { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            if (Group is FormGroup group)
            {
                group.RenderBlock(builder, Template);
            }
        }
    }
}
