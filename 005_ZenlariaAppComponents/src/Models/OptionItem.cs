/*
 * Describes one selectable option with its id, default text, optional sort order and per-language
 * texts.
 */
namespace Zenlaria.App.Components.Models;

public class OptionItem
{
    public uint OptionItemId { get; set; }
    public string? Item { get; set; }
    public uint? SortOrder { get; set; }
    public OptionItemLanguage[]? Languages { get; set; }
}
