using Zenlaria.Lms.Api.Enumeration;

namespace Zenlaria.Shared.Api.Models.System
{
    /// <summary>
    /// The model for a language in Zenlaria
    /// </summary>
    public class SystemLanguage
    {
        /// <summary>
        /// The id of the language in the Zenlaria API
        /// </summary>
        public uint Id { get; set; }

        /// <summary>
        /// The enum value of the language in the Zenlaria API
        /// </summary>
        public LanguageType LanguageType => (LanguageType)this.Id;

        /// <summary>
        /// The culture name of the language in the Zenlaria API
        /// </summary>
        public string CultureName { get; set; }

        /// <summary>
        /// The locale of the language in the Zenlaria API
        /// </summary>
        public string Locale { get; set; }

        /// <summary>
        /// The language of the language in the Zenlaria API
        /// </summary>
        public string Language { get; set; }

        /// <summary>
        /// The region name of the language in the Zenlaria API
        /// </summary>
        public string RegionName { get; set; }
    }
}
