/*
 * Gives one language's text for an option, along with the language id, locale, culture name and
 * language name.
 */
namespace Zenlaria.App.Components.Models;

public class OptionItemLanguage
{
    public uint LanguageId { get; set; }
    public string? Item { get; set; }
    public string? Locale { get; set; }
    public string CultureName { get; set; }
    public string LanguageName { get; set; }
}
