namespace Zenlaria.Shared.Workflow.Models;

/// <summary>
/// Represents a multi-lingual value for a single culture.
/// The value is intended to be a simple string without any markup or language.
/// </summary>
public class MultiLingualValue
{
    /// <summary>
    /// Creates a new instance of <see cref="MultiLingualValue" />.
    /// </summary>
    public MultiLingualValue() { }

    /// <summary>
    /// Creates a new instance of <see cref="MultiLingualValue" />, initialized with the specified values.
    /// </summary>
    /// <param name="cultureName">The name of the culture this value is intended for.</param>
    /// <param name="value">The localized value.</param>
    public MultiLingualValue(string cultureName, string value)
    {
        // Arguments are stored as given; a null passed here replaces the empty-string defaults.
        CultureName = cultureName;
        Value = value;
    }

    /// <summary>
    /// The name of the culture this value is intended for.
    /// </summary>
    public string CultureName { get; set; } = string.Empty;

    /// <summary>
    /// The localized value.
    /// </summary>
    public string Value { get; set; } = string.Empty;
}
