// Stand-in for Telerik UI for Blazor: text, numeric, check, switch, date/time, colour and file inputs,
// rendered as plain HTML inputs that bind Value/ValueChanged/ValueExpression and raise OnChange.
using System.Globalization;
using System.Linq.Expressions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace Telerik.Blazor.Components
{
    /// <summary>Value binding shared by the inputs: raises ValueChanged, tells the EditContext, raises OnChange.</summary>
    public abstract class TelerikInputBase<T> : TelerikComponentBase
    {
        [CascadingParameter] public EditContext CascadedEditContext { get; set; }
        [Parameter] public T Value { get; set; }
        [Parameter] public EventCallback<T> ValueChanged { get; set; }
        [Parameter] public Expression<Func<T>> ValueExpression { get; set; }
        [Parameter] public EventCallback<object> OnChange { get; set; }
        [Parameter] public EventCallback<object> OnBlur { get; set; }
        [Parameter] public string Id { get; set; }
        [Parameter] public string Class { get; set; }
        [Parameter] public string Width { get; set; }
        [Parameter] public bool Enabled { get; set; } = true;
        [Parameter] public bool ReadOnly { get; set; }
        [Parameter] public string Placeholder { get; set; }
        [Parameter] public string Name { get; set; }
        [Parameter] public int? TabIndex { get; set; }

        protected FieldIdentifier? FieldId => ValueExpression == null ? null : FieldIdentifier.Create(ValueExpression);

        /// <summary>CSS class of the field's validation state.</summary>
        protected string ValidationCss
        {
            get
            {
                if (CascadedEditContext == null || FieldId is not FieldIdentifier fid)
                {
                    return null;
                }
                return CascadedEditContext.GetValidationMessages(fid).Any() ? "k-invalid invalid" : (CascadedEditContext.IsModified(fid) ? "modified valid" : null);
            }
        }

        protected string WrapperCss(string own) => Css(own, Enabled ? null : "k-disabled", ValidationCss, Class);

        protected string WidthStyle => string.IsNullOrEmpty(Width) ? null : $"width: {Width.TrimEnd(';')};";

        /// <summary>Takes a new value: raises ValueChanged and tells the EditContext the field changed.</summary>
        protected async Task SetValueAsync(T value)
        {
            if (EqualityComparer<T>.Default.Equals(value, Value))
            {
                return;
            }
            Value = value;
            await ValueChanged.InvokeAsync(value);
            if (CascadedEditContext != null && FieldId is FieldIdentifier fid)
            {
                CascadedEditContext.NotifyFieldChanged(fid);
            }
        }

        /// <summary>Commits a value: as SetValueAsync, then raises OnChange.</summary>
        protected async Task CommitAsync(T value)
        {
            await SetValueAsync(value);
            await OnChange.InvokeAsync(Value);
        }

        protected void AddCommonInputAttributes(RenderTreeBuilder builder, bool disableWhenReadOnly = false)
        {
            builder.AddAttribute(100, "id", Id);
            builder.AddAttribute(101, "name", Name);
            builder.AddAttribute(102, "disabled", !Enabled || (disableWhenReadOnly && ReadOnly));
            builder.AddAttribute(103, "readonly", ReadOnly);
            builder.AddAttribute(104, "placeholder", Placeholder);
            if (TabIndex.HasValue)
            {
                builder.AddAttribute(105, "tabindex", TabIndex.Value);
            }
            builder.AddAttribute(106, "onblur", EventCallback.Factory.Create<FocusEventArgs>(this, () => OnBlur.InvokeAsync(Value)));
        }
    }

    public class TelerikTextBox : TelerikInputBase<string>
    {
        [Parameter] public bool Password { get; set; }
        [Parameter] public int? MaxLength { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "span");
            builder.AddAttribute(1, "class", WrapperCss("k-textbox k-input"));
            builder.AddAttribute(2, "style", WidthStyle);
            builder.OpenElement(3, "input");
            AddAdditional(builder, 4);
            builder.AddAttribute(5, "type", Password ? "password" : "text");
            builder.AddAttribute(6, "class", "k-input-inner");
            builder.AddAttribute(7, "value", Value);
            if (MaxLength.HasValue)
            {
                builder.AddAttribute(8, "maxlength", MaxLength.Value);
            }
            AddCommonInputAttributes(builder);
            // Each input event sets Value and raises ValueChanged at once. The library's textbox
            // instead delays these updates by its DebounceDelay, a parameter this stub does not
            // have.
            builder.AddAttribute(9, "oninput", EventCallback.Factory.Create<ChangeEventArgs>(this, e => SetValueAsync(e.Value?.ToString())));
            builder.AddAttribute(10, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, e => CommitAsync(e.Value?.ToString())));
            builder.CloseElement();
            builder.CloseElement();
        }
    }

    public class TelerikTextArea : TelerikInputBase<string>
    {
        [Parameter] public bool AutoSize { get; set; }
        [Parameter] public int? MaxLength { get; set; }
        [Parameter] public int? Rows { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "span");
            builder.AddAttribute(1, "class", WrapperCss("k-textarea k-input"));
            builder.AddAttribute(2, "style", WidthStyle);
            builder.OpenElement(3, "textarea");
            AddAdditional(builder, 4);
            builder.AddAttribute(5, "class", "k-input-inner");
            builder.AddAttribute(6, "value", Value);
            if (MaxLength.HasValue)
            {
                builder.AddAttribute(7, "maxlength", MaxLength.Value);
            }
            // AutoSize here only sets rows to the number of newline-separated lines, with a
            // minimum of 2. For example, a value "a\nb\nc" gives rows=3. Lines that wrap are not
            // counted, unlike the library's text area, which fits its height to the content.
            var rows = Rows ?? (AutoSize ? Math.Max(2, (Value ?? string.Empty).Split('\n').Length) : null);
            if (rows.HasValue)
            {
                builder.AddAttribute(8, "rows", rows.Value);
            }
            AddCommonInputAttributes(builder);
            builder.AddAttribute(9, "oninput", EventCallback.Factory.Create<ChangeEventArgs>(this, e => SetValueAsync(e.Value?.ToString())));
            builder.AddAttribute(10, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, e => CommitAsync(e.Value?.ToString())));
            builder.CloseElement();
            builder.CloseElement();
        }
    }

    /// <summary>The rich text editor stands in as a plain text area holding the HTML text.</summary>
    public class TelerikEditor : TelerikTextArea
    {
        /// <summary>
        /// Height is accepted but never applied to the rendered area, unlike the library's editor,
        /// which uses it as the editor's height.
        /// </summary>
        [Parameter] public string Height { get; set; }
    }

    public class TelerikNumericTextBox<T> : TelerikInputBase<T>
    {
        [Parameter] public bool Arrows { get; set; } = true;
        [Parameter] public int Decimals { get; set; } = -1;
        [Parameter] public string Format { get; set; }
        [Parameter] public T Min { get; set; }
        [Parameter] public T Max { get; set; }
        [Parameter] public T Step { get; set; }

        private bool hasMin;
        private bool hasMax;

        public override Task SetParametersAsync(ParameterView parameters)
        {
            hasMin = parameters.TryGetValue<T>(nameof(Min), out _) || hasMin;
            hasMax = parameters.TryGetValue<T>(nameof(Max), out _) || hasMax;
            return base.SetParametersAsync(parameters);
        }

        private static Type Underlying => Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
        private static bool IsNumber => Underlying != typeof(string) && (Underlying.IsPrimitive || Underlying == typeof(decimal));

        private string DisplayText
        {
            get
            {
                if (Value == null)
                {
                    return string.Empty;
                }
                return Value is IFormattable formattable && !string.IsNullOrEmpty(Format)
                    ? formattable.ToString(Format.Contains('{') ? null : Format, CultureInfo.CurrentCulture)
                    : Convert.ToString(Value, CultureInfo.CurrentCulture);
            }
        }

        private T Parse(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return default;
            }
            if (!IsNumber)
            {
                return ItemReader.ConvertTo<T>(text);
            }
            if (!decimal.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out var number)
                && !decimal.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out number))
            {
                return Value;
            }
            if (Decimals >= 0)
            {
                number = Math.Round(number, Decimals);
            }
            if (hasMin && Min != null && number < ToDecimal(Min))
            {
                number = ToDecimal(Min);
            }
            if (hasMax && Max != null && number > ToDecimal(Max))
            {
                number = ToDecimal(Max);
            }
            return ItemReader.ConvertTo<T>(number);
        }

        private static decimal ToDecimal(T value) => Convert.ToDecimal(value, CultureInfo.InvariantCulture);

        private Task StepAsync(int direction)
        {
            if (!IsNumber || !Enabled || ReadOnly)
            {
                return Task.CompletedTask;
            }
            var step = Step == null || EqualityComparer<T>.Default.Equals(Step, default) ? 1m : ToDecimal(Step);
            var current = Value == null ? 0m : ToDecimal(Value);
            return CommitAsync(Parse((current + direction * step).ToString(CultureInfo.CurrentCulture)));
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "span");
            builder.AddAttribute(1, "class", WrapperCss("k-numerictextbox k-input"));
            builder.AddAttribute(2, "style", WidthStyle);
            builder.OpenElement(3, "input");
            AddAdditional(builder, 4);
            builder.AddAttribute(5, "type", "text");
            builder.AddAttribute(6, "inputmode", "decimal");
            builder.AddAttribute(7, "class", "k-input-inner");
            // Format is applied whether or not the box has focus. A Format containing a brace is
            // dropped, and the value is then shown with the culture's defaults. The library's
            // numeric textbox shows the plain number while focused and the formatted text
            // otherwise.
            builder.AddAttribute(8, "value", DisplayText);
            AddCommonInputAttributes(builder);
            builder.AddAttribute(9, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, e => CommitAsync(Parse(e.Value?.ToString()))));
            builder.CloseElement();
            if (Arrows && IsNumber)
            {
                builder.OpenElement(10, "span");
                builder.AddAttribute(11, "class", "k-input-spinner");
                builder.OpenElement(12, "button");
                builder.AddAttribute(13, "type", "button");
                builder.AddAttribute(14, "class", "k-spinner-increase");
                builder.AddAttribute(15, "aria-label", "Increase");
                builder.AddAttribute(16, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => StepAsync(1)));
                builder.AddContent(17, "▲");
                builder.CloseElement();
                builder.OpenElement(18, "button");
                builder.AddAttribute(19, "type", "button");
                builder.AddAttribute(20, "class", "k-spinner-decrease");
                builder.AddAttribute(21, "aria-label", "Decrease");
                builder.AddAttribute(22, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => StepAsync(-1)));
                builder.AddContent(23, "▼");
                builder.CloseElement();
                builder.CloseElement();
            }
            builder.CloseElement();
        }
    }

    public class TelerikCheckBox<TValue> : TelerikInputBase<TValue>
    {
        [Parameter] public bool Indeterminate { get; set; }

        private bool Checked => Value is bool b && b;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "input");
            AddAdditional(builder, 1);
            builder.AddAttribute(2, "type", "checkbox");
            builder.AddAttribute(3, "class", WrapperCss(Css("k-checkbox", Indeterminate ? "k-checkbox-indeterminate" : null)));
            builder.AddAttribute(4, "checked", Checked);
            AddCommonInputAttributes(builder);
            builder.AddAttribute(5, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this,
                e => CommitAsync(ItemReader.ConvertTo<TValue>(e.Value is bool b ? b : bool.TryParse(e.Value?.ToString(), out var p) && p))));
            builder.CloseElement();
        }
    }

    public class TelerikSwitch<TValue> : TelerikInputBase<TValue>
    {
        [Parameter] public string OnLabel { get; set; }
        [Parameter] public string OffLabel { get; set; }
        [Parameter] public string Size { get; set; }

        private bool Checked => Value is bool b && b;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "label");
            AddAdditional(builder, 1);
            builder.AddAttribute(2, "class", WrapperCss(Css("k-switch", Checked ? "k-switch-on" : "k-switch-off", string.IsNullOrEmpty(Size) ? null : $"k-switch-{Size}")));
            builder.OpenElement(3, "input");
            builder.AddAttribute(4, "type", "checkbox");
            builder.AddAttribute(5, "role", "switch");
            builder.AddAttribute(6, "checked", Checked);
            AddCommonInputAttributes(builder);
            builder.AddAttribute(7, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this,
                e => CommitAsync(ItemReader.ConvertTo<TValue>(e.Value is bool b ? b : bool.TryParse(e.Value?.ToString(), out var p) && p))));
            builder.CloseElement();
            builder.OpenElement(8, "span");
            builder.AddAttribute(9, "class", "k-switch-label");
            builder.AddContent(10, Checked ? OnLabel : OffLabel);
            builder.CloseElement();
            builder.CloseElement();
        }
    }

    /// <summary>Date and time parsing/formatting shared by the pickers.</summary>
    internal static class DateValues
    {
        public static DateTime? ToDateTime(object value) => value switch
        {
            DateTime dt => dt,
            DateOnly d => d.ToDateTime(TimeOnly.MinValue),
            DateTimeOffset o => o.DateTime,
            TimeOnly t => DateTime.Today.Add(t.ToTimeSpan()),
            _ => null,
        };

        public static T FromDateTime<T>(DateTime? value)
        {
            if (value == null)
            {
                return default;
            }
            var target = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            object result = target == typeof(DateOnly) ? DateOnly.FromDateTime(value.Value)
                : target == typeof(DateTimeOffset) ? new DateTimeOffset(value.Value)
                : target == typeof(TimeOnly) ? TimeOnly.FromDateTime(value.Value)
                : value.Value;
            return (T)result;
        }

        public static DateTime? Parse(string text, string format, string htmlFormat)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return null;
            }
            if (DateTime.TryParseExact(text, htmlFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out var exact))
            {
                return exact;
            }
            if (!string.IsNullOrEmpty(format) && DateTime.TryParseExact(text, format, CultureInfo.CurrentCulture, DateTimeStyles.None, out exact))
            {
                return exact;
            }
            return DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out var parsed) ? parsed : null;
        }
    }

    /// <summary>Date, date-time and time pickers as the browser's own inputs.</summary>
    public abstract class TelerikDateInputBase<T> : TelerikInputBase<T>
    {
        /// <summary>
        /// ChildContent is never rendered by the pickers, so settings placed inside it, such as
        /// DatePickerFormatPlaceholder, have no effect here, unlike in the library.
        /// </summary>
        [Parameter] public RenderFragment ChildContent { get; set; }
        [Parameter] public string Format { get; set; }
        [Parameter] public DateTime Min { get; set; } = new DateTime(1900, 1, 1);
        [Parameter] public DateTime Max { get; set; } = new DateTime(2099, 12, 31);
        /// <summary>
        /// BottomView is accepted but ignored, because the browser's own picker decides which
        /// calendar views are offered; the library uses it to limit calendar navigation.
        /// </summary>
        [Parameter] public CalendarView BottomView { get; set; }

        protected abstract string InputType { get; }
        protected abstract string HtmlFormat { get; }
        protected virtual string PickerCss => "k-datepicker k-input";

        protected virtual DateTime? Combine(DateTime? parsed) => parsed;

        private Task ChangeAsync(ChangeEventArgs e)
        {
            var parsed = Combine(DateValues.Parse(e.Value?.ToString(), Format, HtmlFormat));
            if (parsed.HasValue && (parsed < Min || parsed > Max))
            {
                parsed = parsed < Min ? Min : Max;
            }
            return CommitAsync(DateValues.FromDateTime<T>(parsed));
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "span");
            builder.AddAttribute(1, "class", WrapperCss(PickerCss));
            builder.AddAttribute(2, "style", WidthStyle);
            builder.OpenElement(3, "input");
            AddAdditional(builder, 4);
            builder.AddAttribute(5, "type", InputType);
            builder.AddAttribute(6, "class", "k-input-inner");
            // The browser's input shows dates in its own locale format, and Format only becomes
            // the tooltip and a fallback for parsing. The library's pickers display the value in
            // Format.
            builder.AddAttribute(7, "value", DateValues.ToDateTime(Value)?.ToString(HtmlFormat, CultureInfo.InvariantCulture));
            if (InputType != "time")
            {
                builder.AddAttribute(8, "min", Min.ToString(HtmlFormat, CultureInfo.InvariantCulture));
                builder.AddAttribute(9, "max", Max.ToString(HtmlFormat, CultureInfo.InvariantCulture));
            }
            builder.AddAttribute(10, "title", Format);
            AddCommonInputAttributes(builder);
            builder.AddAttribute(11, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, ChangeAsync));
            builder.CloseElement();
            builder.CloseElement();
        }
    }

    public class TelerikDatePicker<T> : TelerikDateInputBase<T>
    {
        protected override string InputType => "date";
        protected override string HtmlFormat => "yyyy-MM-dd";

        /// <summary>Keeps the time of day the value had.</summary>
        protected override DateTime? Combine(DateTime? parsed)
            => parsed.HasValue && DateValues.ToDateTime(Value) is DateTime old ? parsed.Value.Date + old.TimeOfDay : parsed;
    }

    public class TelerikDateTimePicker<T> : TelerikDateInputBase<T>
    {
        protected override string InputType => "datetime-local";
        protected override string HtmlFormat => "yyyy-MM-ddTHH:mm";
        protected override string PickerCss => "k-datetimepicker k-input";
    }

    public class TelerikTimePicker<T> : TelerikDateInputBase<T>
    {
        protected override string InputType => "time";
        protected override string HtmlFormat => "HH:mm";
        protected override string PickerCss => "k-timepicker k-input";

        /// <summary>Keeps the date the value had (today when it had none).</summary>
        protected override DateTime? Combine(DateTime? parsed)
            => parsed.HasValue ? (DateValues.ToDateTime(Value)?.Date ?? DateTime.Today) + parsed.Value.TimeOfDay : null;
    }

    public class TelerikDateRangePicker<T> : TelerikComponentBase
    {
        [CascadingParameter] public EditContext CascadedEditContext { get; set; }
        [Parameter] public T StartValue { get; set; }
        [Parameter] public EventCallback<T> StartValueChanged { get; set; }
        [Parameter] public Expression<Func<T>> StartValueExpression { get; set; }
        [Parameter] public T EndValue { get; set; }
        [Parameter] public EventCallback<T> EndValueChanged { get; set; }
        [Parameter] public Expression<Func<T>> EndValueExpression { get; set; }
        [Parameter] public EventCallback<DateRangePickerChangeEventArgs> OnChange { get; set; }
        [Parameter] public string Format { get; set; }
        [Parameter] public string Class { get; set; }
        [Parameter] public string Id { get; set; }
        [Parameter] public bool Enabled { get; set; } = true;
        [Parameter] public RenderFragment ChildContent { get; set; }

        private async Task ChangeAsync(bool start, ChangeEventArgs e)
        {
            var value = DateValues.FromDateTime<T>(DateValues.Parse(e.Value?.ToString(), Format, "yyyy-MM-dd"));
            var expression = start ? StartValueExpression : EndValueExpression;
            if (start)
            {
                StartValue = value;
                await StartValueChanged.InvokeAsync(value);
            }
            else
            {
                EndValue = value;
                await EndValueChanged.InvokeAsync(value);
            }
            if (CascadedEditContext != null && expression != null)
            {
                CascadedEditContext.NotifyFieldChanged(FieldIdentifier.Create(expression));
            }
            await OnChange.InvokeAsync(new DateRangePickerChangeEventArgs { StartValue = StartValue, EndValue = EndValue });
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "span");
            AddAdditional(builder, 1);
            builder.AddAttribute(2, "class", Css("k-daterangepicker", Class));
            builder.AddAttribute(3, "id", Id);
            for (var i = 0; i < 2; i++)
            {
                var start = i == 0;
                builder.OpenElement(4, "input");
                builder.SetKey(start ? "start" : "end");
                builder.AddAttribute(5, "type", "date");
                builder.AddAttribute(6, "class", start ? "k-input-inner k-start-date" : "k-input-inner k-end-date");
                builder.AddAttribute(7, "disabled", !Enabled);
                builder.AddAttribute(8, "value", DateValues.ToDateTime(start ? StartValue : EndValue)?.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
                builder.AddAttribute(9, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, e => ChangeAsync(start, e)));
                builder.CloseElement();
            }
            builder.AddContent(10, ChildContent);
            builder.CloseElement();
        }
    }

    public class DateRangePickerChangeEventArgs
    {
        public object StartValue { get; set; }
        public object EndValue { get; set; }
    }

    /// <summary>Placeholders of a date picker's segments; the browser's date input shows its own.</summary>
    public class DatePickerFormatPlaceholder : TelerikComponentBase
    {
        [Parameter] public string Year { get; set; }
        [Parameter] public string Month { get; set; }
        [Parameter] public string Day { get; set; }
        [Parameter] public string Hour { get; set; }
        [Parameter] public string Minute { get; set; }
        [Parameter] public string Second { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder) { }
    }

    public class TelerikColorPicker : TelerikInputBase<string>
    {
        [Parameter] public bool ShowClearButton { get; set; }
        /// <summary>
        /// ValueFormat is ignored. The browser's colour input always reports a "#rrggbb" hex
        /// string, whereas the library can give the value as rgb text depending on ValueFormat.
        /// </summary>
        [Parameter] public ColorFormat ValueFormat { get; set; }
        [Parameter] public RenderFragment ColorPickerViews { get; set; }

        internal Task PickAsync(string color) => CommitAsync(color);

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "span");
            AddAdditional(builder, 1);
            builder.AddAttribute(2, "class", WrapperCss("k-colorpicker"));
            builder.OpenElement(3, "input");
            builder.AddAttribute(4, "type", "color");
            // A colour input cannot be empty, so a null or empty Value is shown as black, although
            // Value itself stays empty until the user picks a colour.
            builder.AddAttribute(5, "value", string.IsNullOrEmpty(Value) ? "#000000" : Value);
            AddCommonInputAttributes(builder);
            builder.AddAttribute(6, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, e => CommitAsync(e.Value?.ToString())));
            builder.CloseElement();
            if (ShowClearButton)
            {
                builder.OpenElement(7, "button");
                builder.AddAttribute(8, "type", "button");
                builder.AddAttribute(9, "class", "k-button k-clear-value");
                builder.AddAttribute(10, "disabled", !Enabled);
                builder.AddAttribute(11, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => CommitAsync(null)));
                builder.AddContent(12, "×");
                builder.CloseElement();
            }
            builder.OpenComponent<CascadingValue<TelerikColorPicker>>(13);
            builder.AddComponentParameter(14, "Value", this);
            builder.AddComponentParameter(15, "IsFixed", true);
            builder.AddComponentParameter(16, "ChildContent", ColorPickerViews);
            builder.CloseComponent();
            builder.CloseElement();
        }
    }

    /// <summary>The gradient view is the browser's colour input the picker shows already.</summary>
    public class ColorPickerGradientView : TelerikComponentBase
    {
        [Parameter] public ColorFormat Format { get; set; }
        [Parameter] public bool ShowOpacityEditor { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder) { }
    }

    /// <summary>A palette of colour tiles; a click picks the tile's colour.</summary>
    public class ColorPickerPaletteView : TelerikComponentBase
    {
        [CascadingParameter] public TelerikColorPicker Picker { get; set; }
        [Parameter] public IEnumerable<string> Colors { get; set; }
        [Parameter] public int Columns { get; set; } = 10;
        [Parameter] public string TileHeight { get; set; } = "24px";
        [Parameter] public string TileWidth { get; set; } = "24px";

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            AddAdditional(builder, 1);
            builder.AddAttribute(2, "class", "k-colorpalette");
            builder.AddAttribute(3, "style", $"display: grid; grid-template-columns: repeat({Math.Max(1, Columns)}, {TileWidth});");
            foreach (var color in Colors ?? Enumerable.Empty<string>())
            {
                builder.OpenElement(4, "button");
                builder.SetKey(color);
                builder.AddAttribute(5, "type", "button");
                builder.AddAttribute(6, "class", Css("k-colorpalette-tile", string.Equals(Picker?.Value, color, StringComparison.OrdinalIgnoreCase) ? "k-selected" : null));
                builder.AddAttribute(7, "title", color);
                builder.AddAttribute(8, "style", $"background-color: {color}; width: {TileWidth}; height: {TileHeight};");
                builder.AddAttribute(9, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => Picker?.PickAsync(color) ?? Task.CompletedTask));
                builder.CloseElement();
            }
            builder.CloseElement();
        }
    }

    public class TelerikFileSelect : TelerikComponentBase
    {
        private readonly List<FileSelectFileInfo> files = new();
        private int inputKey;

        [Parameter] public string Accept { get; set; }
        [Parameter] public List<string> AllowedExtensions { get; set; }
        [Parameter] public int? MaxFileSize { get; set; }
        [Parameter] public int? MinFileSize { get; set; }
        [Parameter] public bool Multiple { get; set; } = true;
        [Parameter] public bool Enabled { get; set; } = true;
        [Parameter] public string Class { get; set; }
        [Parameter] public string Id { get; set; }
        [Parameter] public EventCallback<FileSelectEventArgs> OnSelect { get; set; }
        [Parameter] public EventCallback<FileSelectEventArgs> OnRemove { get; set; }
        [Parameter] public RenderFragment SelectFilesButtonTemplate { get; set; }

        /// <summary>Forgets the chosen files.</summary>
        public void ClearFiles()
        {
            foreach (var file in files)
            {
                file.Stream?.Dispose();
            }
            files.Clear();
            inputKey++;
            Refresh();
        }

        private async Task SelectAsync(InputFileChangeEventArgs e)
        {
            var chosen = new List<FileSelectFileInfo>();
            foreach (var browserFile in Multiple ? e.GetMultipleFiles(int.MaxValue) : new[] { e.File })
            {
                var extension = Path.GetExtension(browserFile.Name);
                var info = new FileSelectFileInfo
                {
                    Id = Guid.NewGuid().ToString(),
                    Name = browserFile.Name,
                    Extension = extension,
                    Size = browserFile.Size,
                    InvalidExtension = AllowedExtensions?.Count > 0 && !AllowedExtensions.Contains(extension, StringComparer.OrdinalIgnoreCase),
                    InvalidMaxFileSize = MaxFileSize.HasValue && browserFile.Size > MaxFileSize.Value,
                    InvalidMinFileSize = MinFileSize.HasValue && browserFile.Size < MinFileSize.Value,
                };
                if (!info.InvalidExtension && !info.InvalidMaxFileSize && !info.InvalidMinFileSize)
                {
                    var memory = new MemoryStream();
                    await using (var source = browserFile.OpenReadStream(browserFile.Size))
                    {
                        await source.CopyToAsync(memory);
                    }
                    memory.Position = 0;
                    info.Stream = memory;
                }
                chosen.Add(info);
            }
            if (!Multiple)
            {
                files.Clear();
            }
            files.AddRange(chosen);
            await OnSelect.InvokeAsync(new FileSelectEventArgs { Files = chosen });
        }

        private async Task RemoveAsync(FileSelectFileInfo file)
        {
            files.Remove(file);
            await OnRemove.InvokeAsync(new FileSelectEventArgs { Files = new List<FileSelectFileInfo> { file } });
            file.Stream?.Dispose();
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            AddAdditional(builder, 1);
            builder.AddAttribute(2, "class", Css("k-upload", Enabled ? null : "k-disabled", Class));
            builder.OpenElement(3, "label");
            builder.AddAttribute(4, "class", "k-button k-upload-button");
            builder.AddContent(5, SelectFilesButtonTemplate ?? (b => b.AddContent(0, "Select files...")));
            builder.OpenComponent<InputFile>(6);
            builder.SetKey(inputKey);
            var attributes = new Dictionary<string, object> { ["style"] = "display: none;", ["id"] = Id };
            if (Multiple)
            {
                attributes["multiple"] = true;
            }
            if (!string.IsNullOrEmpty(Accept) || AllowedExtensions?.Count > 0)
            {
                attributes["accept"] = string.IsNullOrEmpty(Accept) ? string.Join(",", AllowedExtensions) : Accept;
            }
            if (!Enabled)
            {
                attributes["disabled"] = true;
            }
            builder.AddComponentParameter(7, "AdditionalAttributes", attributes);
            builder.AddComponentParameter(8, "OnChange", EventCallback.Factory.Create<InputFileChangeEventArgs>(this, SelectAsync));
            builder.CloseComponent();
            builder.CloseElement();
            if (files.Count > 0)
            {
                builder.OpenElement(9, "ul");
                builder.AddAttribute(10, "class", "k-upload-files");
                foreach (var file in files)
                {
                    builder.OpenElement(11, "li");
                    builder.SetKey(file.Id);
                    builder.AddAttribute(12, "class", Css("k-file", file.InvalidExtension || file.InvalidMaxFileSize || file.InvalidMinFileSize ? "k-file-invalid" : null));
                    builder.OpenElement(13, "span");
                    builder.AddAttribute(14, "class", "k-file-name");
                    builder.AddContent(15, file.Name);
                    builder.CloseElement();
                    if (file.InvalidExtension || file.InvalidMaxFileSize || file.InvalidMinFileSize)
                    {
                        builder.OpenElement(16, "span");
                        builder.AddAttribute(17, "class", "k-file-validation-message");
                        builder.AddContent(18, file.InvalidExtension ? "File type not allowed." : "File size not allowed.");
                        builder.CloseElement();
                    }
                    builder.OpenElement(19, "button");
                    builder.AddAttribute(20, "type", "button");
                    builder.AddAttribute(21, "class", "k-button k-upload-action");
                    builder.AddAttribute(22, "aria-label", "Remove");
                    builder.AddAttribute(23, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => RemoveAsync(file)));
                    builder.AddContent(24, "×");
                    builder.CloseElement();
                    builder.CloseElement();
                }
                builder.CloseElement();
            }
            builder.CloseElement();
        }
    }

    public class FileSelectEventArgs
    {
        public List<FileSelectFileInfo> Files { get; set; } = new();
        /// <summary>
        /// Handlers may set IsCancelled, but the stub never reads it after OnSelect or OnRemove.
        /// Files are therefore added or removed regardless, whereas the library cancels the action.
        /// </summary>
        public bool IsCancelled { get; set; }
    }

    public class FileSelectFileInfo
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Extension { get; set; }
        public long Size { get; set; }
        public Stream Stream { get; set; }
        public bool InvalidExtension { get; set; }
        public bool InvalidMaxFileSize { get; set; }
        public bool InvalidMinFileSize { get; set; }
    }
}
