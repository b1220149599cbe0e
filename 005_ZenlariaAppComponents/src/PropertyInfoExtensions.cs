/*
 * Sets a property from a string by choosing a parser from the property's type: enums and nullable
 * enums go through Enum.Parse, Guid through Guid.Parse, and anything else through the
 * TypeDescriptor converter for that type.
 */
using System.ComponentModel;
using System.Reflection;

namespace Zenlaria.App.Components;

public static class PropertyInfoExtensions
{
    public static void SetValueEx(this PropertyInfo source, object obj, string? value)
    {
        if (source.PropertyType.IsEnum || (source.PropertyType.IsGenericType
                                           && source.PropertyType.GetGenericTypeDefinition() == typeof(Nullable<>)
                                           && source.PropertyType.GetGenericArguments()[0].IsEnum))
        {
            if (value == null)
            {
                source.SetValue(obj, null);
            }
            else
            {
                // For Nullable<T> the underlying enum T is what Enum.Parse needs; for example,
                // "Red" on a Color? property becomes Color.Red.
                Type type = source.PropertyType.IsEnum ? source.PropertyType : source.PropertyType.GetGenericArguments()[0];
                // Enum.Parse is case-sensitive and throws ArgumentException for a name that is not
                // defined.
                var enumValue = Enum.Parse(type, value);
                source.SetValue(obj, enumValue);
            }
        }
        else if (source.PropertyType == typeof(Guid))
        {
            object? guidValue = value == null ? null : Guid.Parse(value);
            source.SetValue(obj, guidValue);
        }
        else
        {
            TypeConverter converter = TypeDescriptor.GetConverter(source.PropertyType);
            var targetValue = converter.ConvertFromString(value);
            source.SetValue(obj, targetValue);
        }
    }
}
