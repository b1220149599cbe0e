using Telerik.Blazor.Services;
using Zenlaria.App.Components.ResourceFiles;

namespace Zenlaria.App.Components.Localization
{
    /// <summary>
    /// The TelerikResxLocalizer class implements the ITelerikStringLocalizer interface.
    /// <br /><br /> 
    /// This class gets the Telerik Messages that are defined in the TelerikMessages.resx file.
    /// </summary>
    public class TelerikResxLocalizer : ITelerikStringLocalizer
    {
        /// <summary>
        /// The indexer forwards to the resource lookup, so a key missing from the resources yields
        /// whatever ResourceManager returns for it rather than the key itself.
        /// </summary>
        public string this[string name] => GetStringFromResource(name);

        public string GetStringFromResource(string key)
        {
            // Looks up the key in the TelerikMessages culture, not the current UI culture, so
            // Telerik texts follow that setting alone.
            return TelerikMessages.ResourceManager.GetString(key, TelerikMessages.Culture);
        }
    }
}
