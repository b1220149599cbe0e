/*
 * Option items with text for each language: each OptionItem holds its uint id, its item text, an
 * optional sort order and an array of OptionItemLanguage entries.
 */
namespace Zenlaria.Shared.Api.Models.System
{
    public class OptionItem
    {
        public uint OptionItemId { get; set; } 
        public string Item { get; set; } 
        public uint? SortOrder { get; set; }
        public int ConvertedIntOptionItemId
        {
            get
            {
                // In the default unchecked context, ids above int.MaxValue wrap to negative
                // values; for example, 4294967295 becomes -1.
                return (int)OptionItemId;
            }
        }
        public OptionItemLanguage[] Languages { get; set; }
    }

    public class OptionItemLanguage
    {
        public uint LanguageId { get; set; } 
        public string Item { get; set; } 
        public string Locale { get; set; } 
        public string CultureName { get; set; } 
        public string LanguageName { get; set; } 
    }
}
