namespace Zenlaria.Shared.Workflow.Models;

/// <summary>
/// Represents the information needed to display an enum for header details.
/// </summary>
public class EnumHeaderDetailItem
{
    /// <summary>
    /// Creates an instance of the EnumHeaderDetailItem using the type information.
    /// </summary>
    /// <param name="enumType">The type of the enum.</param>
    /// <param name="value">The enum value to display.</param>
    public static IHeaderDetailItem CreateItem(Type enumType, object value)
    {
        // Enum.GetName returns null when the value has no named member, so a combined flags value
        // or an undefined number falls back to the value's string form here.
        string displayName = Enum.GetName(enumType, value) ?? value.ToString() ?? string.Empty;

        // Closes the generic type over the runtime enum type, so callers holding only a Type and a
        // boxed value can still get a strongly typed item.
        Type type = typeof(EnumHeaderDetailItem<>).MakeGenericType(enumType);

        IHeaderDetailItem? instance = Activator.CreateInstance(type) as IHeaderDetailItem;

        if (instance == null)
        {
            throw new InvalidOperationException("Failed to create an instance of EnumHeaderDetailItem.");
        }

        // we can use reflection to set the values after the instance is created
        // instead of using a switch or creating an additional nongeneric base class.
        type.GetProperty(nameof(EnumHeaderDetailItem<int>.Value))!.SetValue(instance, value);
        type.GetProperty(nameof(EnumHeaderDetailItem<int>.DisplayName))!.SetValue(instance, displayName);

        return instance;
    }
}

/// <summary>
/// Represents the information needed to display an enum for header details.
/// </summary>
/// <typeparam name="TEnumType">The type of the enum</typeparam>
public class EnumHeaderDetailItem<TEnumType> : EnumHeaderDetailItem, IHeaderDetailItem where TEnumType : struct
{
    /// <summary>
    /// The numerical value of the enum item.
    /// </summary>
    public TEnumType Value { get; set; }

    /// <summary>
    /// The display name of the enum.
    /// </summary>
    public string DisplayName { get; set; } = string.Empty;

    /// <summary>
    /// The representation of this instance used for uniquely identifying the header detail information.
    /// </summary>
    public int DisplayKey 
    { 
        // Same combining scheme as the custom field key but with multiplier 19. String hash codes
        // differ per process in .NET, so this key is only meaningful within one process.
        get
        {
            unchecked
            {
                // take some arbitrary numbers to multiply and combine the value and the display name
                int multiplier = 19;

                int hash = 1;
                hash = hash * multiplier + Value.GetHashCode();
                hash = hash * multiplier + DisplayName.GetHashCode();

                return hash;
            }
        }
    }
}
