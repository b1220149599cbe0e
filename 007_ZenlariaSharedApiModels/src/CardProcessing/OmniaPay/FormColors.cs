/*
 * Holds six color strings for a form's font, background, inputs and button. With no JsonProperty
 * attributes, Newtonsoft uses the property names themselves as the JSON keys.
 */
using Newtonsoft.Json;

namespace Zenlaria.Shared.Api.Models.CardProcessing.OmniaPay
{
    public class FormColors
    {
        public string FontColor { get; set; }

        public string BackgroundColor { get; set; }

        public string InputColor { get; set; }

        public string InputBackgroundColor { get; set; }

        public string ButtonFontColor { get; set; }

        public string ButtonBackgroundColor { get; set; }
    }
}
