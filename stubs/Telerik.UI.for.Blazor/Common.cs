// Stand-in for Telerik UI for Blazor: enums, constants, services, the namespaces the project imports,
// and the shared base classes and helpers of the stand-in components.
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Text;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Telerik.FontIcons;
using Telerik.SvgIcons;

namespace Telerik.Blazor
{
    public enum ButtonType { Submit, Button, Reset }
    public enum ButtonGroupSelectionMode { Single, Multiple }
    public enum GridEditMode { None, Incell, Inline, Popup }
    public enum GridFilterMode { None, FilterRow, FilterMenu }
    public enum GridSelectionMode { None, Single, Multiple }
    public enum GridAggregateType { Sum, Count, Average, Min, Max }
    public enum GridRowDropPosition { Before, Over, After }
    public enum TreeListRowDropPosition { Before, Over, After }
    public enum TreeListSelectionMode { None, Single, Multiple }
    public enum TreeListEditMode { None, Incell, Inline, Popup }
    public enum PagerInputType { Buttons, Input }
    public enum TooltipPosition { Top, Bottom, Left, Right }
    public enum TooltipShowEvent { Hover, Click }
    public enum AnimationType { None, Fade, PushDown, PushRight, PushLeft, PushUp, SlideIn, SlideDown, Zoom }
    public enum DialogButtonsLayout { Stretch, Start, Center, End }
    public enum StackLayoutOrientation { Horizontal, Vertical }
    public enum RadioGroupLayout { Horizontal, Vertical }
    public enum ProgressBarLabelPosition { Start, Center, End }
    public enum ListBoxSelectionMode { Single, Multiple }
    public enum SplitterOrientation { Horizontal, Vertical }
    public enum ColorFormat { Hex, Rgb }
    public enum CalendarView { Month, Year, Decade, Century }
    public enum FormOrientation { Vertical, Horizontal }
    public enum FormValidationMessageType { Inline, Tooltip, None }
    public enum StringFilterOperator { StartsWith, Contains, EndsWith, IsEqualTo }
    public enum LoaderType { Pulsing, InfiniteSpinner, ConvergingSpinner }
    public enum LoaderPosition { Top, Start, End }
    public enum NotificationHorizontalPosition { Left, Center, Right }
    public enum NotificationVerticalPosition { Top, Bottom }

    public static class ThemeConstants
    {
        public static class Notification
        {
            public static class ThemeColor
            {
                public const string Primary = "primary";
                public const string Success = "success";
                public const string Info = "info";
                public const string Warning = "warning";
                public const string Error = "error";
            }
        }
    }
}

namespace Telerik.Blazor.Services
{
    /// <summary>Gives the texts the components show; the app may supply its own.</summary>
    public interface ITelerikStringLocalizer
    {
        string this[string name] { get; }
    }
}

namespace Telerik.Blazor.Components.Common.Grid { public static class GridNamespace { } }
namespace Telerik.Blazor.Components.Grid { public static class GridNamespace { } }
namespace Telerik.Blazor.Components.TreeList { public static class TreeListNamespace { } }
namespace Telerik.Blazor.Components.FileSelect { public static class FileSelectNamespace { } }
namespace Telerik.Blazor.Components.Treeview { public static class TreeviewNamespace { } }
namespace Telerik.Blazor.Components.Treeview.Models { public static class TreeviewModelsNamespace { } }
namespace Telerik.Blazor.Components.Editor.Models { public static class EditorModelsNamespace { } }
namespace Telerik.DataSource.Extensions
{
    /// <summary>Collection helpers the callers use with this namespace imported.</summary>
    public static class DataSourceCollectionExtensions
    {
        /// <summary>Adds every item to the collection (one change notification per item for observable ones).</summary>
        public static void AddRange<T>(this ICollection<T> source, IEnumerable<T> items)
        {
            foreach (var item in items.ToList())
            {
                source.Add(item);
            }
        }
    }
}

namespace Telerik.Blazor.Components
{
    public enum DrawerMode { Push, Overlay }

    /// <summary>Base of every stand-in component: captures and splats unmatched attributes.</summary>
    public abstract class TelerikComponentBase : ComponentBase
    {
        [Parameter(CaptureUnmatchedValues = true)] public Dictionary<string, object> AdditionalAttributes { get; set; }

        internal bool IsRendered { get; private set; }

        protected override void OnInitialized() { IsRendered = true; base.OnInitialized(); }

        /// <summary>Re-renders from any thread; does nothing before the component is in a render tree.</summary>
        internal void Refresh()
        {
            if (IsRendered)
            {
                _ = InvokeAsync(StateHasChanged);
            }
        }

        protected static string Css(params string[] parts) => string.Join(" ", parts.Where(p => !string.IsNullOrWhiteSpace(p)));

        protected static string Style(params (string Name, string Value)[] items)
        {
            var text = string.Join(" ", items.Where(i => !string.IsNullOrWhiteSpace(i.Value)).Select(i => $"{i.Name}: {i.Value.TrimEnd(';')};"));
            return text.Length == 0 ? null : text;
        }

        protected void AddAdditional(RenderTreeBuilder builder, int sequence)
        {
            if (AdditionalAttributes != null)
            {
                builder.AddMultipleAttributes(sequence, AdditionalAttributes);
            }
        }
    }

    /// <summary>Reflection on data items: field paths ("A.B"), text and value of an item.</summary>
    internal static class ItemReader
    {
        public static object GetValue(object item, string path)
        {
            if (item == null || string.IsNullOrEmpty(path))
            {
                return item;
            }
            if (item is IDictionary<string, object> row && row.TryGetValue(path, out var whole))
            {
                return whole;
            }
            object current = item;
            foreach (var part in path.Split('.'))
            {
                if (current == null)
                {
                    return null;
                }
                if (current is IDictionary<string, object> members)
                {
                    current = members.TryGetValue(part, out var member) ? member : null;
                    continue;
                }
                if (current is IDictionary dictionary && !HasProperty(current.GetType(), part))
                {
                    current = dictionary.Contains(part) ? dictionary[part] : null;
                    continue;
                }
                var property = current.GetType().GetProperty(part, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (property != null)
                {
                    current = property.GetValue(current);
                    continue;
                }
                var field = current.GetType().GetField(part, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                current = field?.GetValue(current);
            }
            return current;
        }

        public static Type GetMemberType(Type type, string path)
        {
            foreach (var part in (path ?? string.Empty).Split('.', StringSplitOptions.RemoveEmptyEntries))
            {
                var property = type?.GetProperty(part, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                type = property?.PropertyType ?? type?.GetField(part, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase)?.FieldType;
            }
            return type;
        }

        private static bool HasProperty(Type type, string name)
            => type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase) != null;

        public static string Format(object value, string format)
        {
            if (value == null)
            {
                return string.Empty;
            }
            if (!string.IsNullOrEmpty(format))
            {
                try
                {
                    return format.Contains('{')
                        ? string.Format(CultureInfo.CurrentCulture, format, value)
                        : value is IFormattable formattable ? formattable.ToString(format, CultureInfo.CurrentCulture) : value.ToString();
                }
                catch (FormatException)
                {
                    return value.ToString();
                }
            }
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        public static string GetText(object item, string textField)
        {
            if (item == null)
            {
                return string.Empty;
            }
            textField = FieldOrDefault(item, textField, "Text");
            if (!string.IsNullOrEmpty(textField))
            {
                return Convert.ToString(GetValue(item, textField), CultureInfo.CurrentCulture) ?? string.Empty;
            }
            return Convert.ToString(item, CultureInfo.CurrentCulture) ?? string.Empty;
        }

        /// <summary>Items with no field named read their "Text" and "Value" members where they have them.</summary>
        private static string FieldOrDefault(object item, string field, string defaultField)
            => !string.IsNullOrEmpty(field) || item.GetType().GetProperty(defaultField) == null ? field : defaultField;

        /// <summary>The item's value: its ValueField, or the item itself when no field is given.</summary>
        public static TValue GetItemValue<TValue>(object item, string valueField)
            => ConvertTo<TValue>(string.IsNullOrEmpty(valueField = item is null or TValue ? valueField : FieldOrDefault(item, valueField, "Value")) ? item : GetValue(item, valueField));

        public static TValue ConvertTo<TValue>(object value)
        {
            if (value is TValue typed)
            {
                return typed;
            }
            if (value == null)
            {
                return default;
            }
            var target = Nullable.GetUnderlyingType(typeof(TValue)) ?? typeof(TValue);
            try
            {
                if (target.IsEnum)
                {
                    return (TValue)(value is string s ? Enum.Parse(target, s, true) : Enum.ToObject(target, value));
                }
                if (target == typeof(Guid))
                {
                    return (TValue)(object)Guid.Parse(value.ToString());
                }
                if (target == typeof(string))
                {
                    return (TValue)(object)Convert.ToString(value, CultureInfo.CurrentCulture);
                }
                return (TValue)Convert.ChangeType(value, target, CultureInfo.CurrentCulture);
            }
            catch (Exception ex) when (ex is InvalidCastException or FormatException or OverflowException or ArgumentException)
            {
                return default;
            }
        }
    }

    /// <summary>Renders a font icon, an SVG icon or a named icon as an element naming it.</summary>
    internal static class IconRenderer
    {
        public static string Kebab(string name)
        {
            var text = new StringBuilder();
            for (var i = 0; i < name.Length; i++)
            {
                var c = name[i];
                if (c == '_')
                {
                    text.Append('-');
                    continue;
                }
                if (char.IsUpper(c) && i > 0 && name[i - 1] != '_')
                {
                    text.Append('-');
                }
                text.Append(char.ToLowerInvariant(c));
            }
            return text.ToString();
        }

        public static string FontName(FontIcon icon) => Kebab(icon.ToString());

        public static void Render(RenderTreeBuilder builder, object icon, string cssClass = null, string themeColor = null,
            IReadOnlyDictionary<string, object> attributes = null)
        {
            if (icon == null)
            {
                return;
            }
            var color = string.IsNullOrEmpty(themeColor) ? null : $"k-color-{themeColor}";
            builder.OpenRegion(0);
            switch (icon)
            {
                case ISvgIcon svg:
                    builder.OpenElement(0, "span");
                    builder.AddAttribute(1, "class", string.Join(" ", new[] { "k-icon", "k-svg-icon", $"k-svg-i-{svg.Name}", color, cssClass }.Where(c => !string.IsNullOrEmpty(c))));
                    builder.AddAttribute(2, "aria-hidden", "true");
                    builder.AddMultipleAttributes(3, attributes);
                    builder.OpenElement(4, "svg");
                    builder.AddAttribute(5, "xmlns", "http://www.w3.org/2000/svg");
                    builder.AddAttribute(6, "viewBox", svg.ViewBox);
                    builder.AddMarkupContent(7, svg.Content);
                    builder.CloseElement();
                    builder.CloseElement();
                    break;
                default:
                    var name = icon switch
                    {
                        FontIcon font => FontName(font),
                        string text => text,
                        _ => Kebab(icon.ToString()),
                    };
                    builder.OpenElement(10, "span");
                    builder.AddAttribute(11, "class", string.Join(" ", new[] { "k-icon", "k-font-icon", $"k-i-{name}", color, cssClass }.Where(c => !string.IsNullOrEmpty(c))));
                    builder.AddAttribute(12, "aria-hidden", "true");
                    builder.AddMultipleAttributes(13, attributes);
                    builder.CloseElement();
                    break;
            }
            builder.CloseRegion();
        }
    }
}
