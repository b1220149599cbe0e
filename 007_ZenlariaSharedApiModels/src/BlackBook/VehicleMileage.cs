/*
 * Maps one JSON object onto string properties through Newtonsoft attributes, one snake_case key
 * for each property: vin_year, a begin and end range, five value columns and mileage_cat. Every
 * value stays as text, so callers must parse it, and any key missing from the payload leaves its
 * property null.
 */
using Newtonsoft.Json;

namespace Zenlaria.Shared.Api.Models.BlackBook
{
    public class VehicleMileage
    {
        [JsonProperty("vin_year")]
        public string VinYear { get; set; }

        [JsonProperty("beginrange")]
        public string Beginrange { get; set; }

        [JsonProperty("endrange")]
        public string Endrange { get; set; }

        [JsonProperty("extraclean")]
        public string Extraclean { get; set; }

        [JsonProperty("clean")]
        public string Clean { get; set; }

        [JsonProperty("average")]
        public string Average { get; set; }

        [JsonProperty("rough")]
        public string Rough { get; set; }

        [JsonProperty("finadv")]
        public string Finadv { get; set; }

        [JsonProperty("mileage_cat")]
        public string MileageCat { get; set; }
    }
}
