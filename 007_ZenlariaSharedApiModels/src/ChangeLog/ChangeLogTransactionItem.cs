namespace Zenlaria.Shared.Api.Models.ChangeLog;

/// <summary>
/// One field change with previous and next values.
/// </summary>
public class ChangeLogTransactionItem
{
    /// <summary>
    /// The translation key for the previous value, if applicable. 
    /// </summary>
    public string? PreviousValueKey { get; set; }

    /// <summary>
    /// The translation key for the next value, if applicable.
    /// </summary>
    public string? NextValueKey { get; set; }
    
    /// <summary>
    /// Whether to display a clickable value as the next or previous value.
    /// </summary>
    public bool DisplayClickableValue { get; set; }
    
    /// <summary>
    /// If the DisplayClickableValue property is true, the value to display clickable.
    /// </summary>
    public string? ClickableValue { get; set; }
    
    /// <summary>
    /// Value fields default to empty, never null.
    /// </summary>
    public string FieldToken { get; set; } = string.Empty;

    public string Type { get; set; } = string.Empty;

    public string PreviousValue { get; set; } = string.Empty;

    public string NextValue { get; set; } = string.Empty;
}
