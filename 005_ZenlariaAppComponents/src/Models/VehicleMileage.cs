/*
 * Maps one vehicle mileage row from JSON using Newtonsoft. It covers the VIN year, the mileage
 * range bounds, condition values from extra clean to rough, a finance advance value and a mileage
 * category.
 */
using Newtonsoft.Json;

namespace Zenlaria.App.Components.Models;

public class VehicleMileage
{
    /// <summary>
    /// The JsonProperty names are the exact JSON keys, so renaming a C# property is safe, but
    /// changing a key string stops that field from being read.
    /// </summary>
    [JsonProperty(PropertyName = "vin_year")]
    public string VinYear { get; set; }

    /// <summary>
    /// Every field is a string, so a range such as 10000 to 20000 arrives as text and callers must
    /// parse it before comparing.
    /// </summary>
    [JsonProperty(PropertyName = "beginrange")]
    public string Beginrange { get; set; }

    [JsonProperty(PropertyName = "endrange")]
    public string Endrange { get; set; }

    [JsonProperty(PropertyName = "extraclean")]
    public string Extraclean { get; set; }

    [JsonProperty(PropertyName = "clean")]
    public string Clean { get; set; }

    [JsonProperty(PropertyName = "average")]
    public string Average { get; set; }

    [JsonProperty(PropertyName = "rough")]
    public string Rough { get; set; }

    [JsonProperty(PropertyName = "finadv")]
    public string Finadv { get; set; }

    [JsonProperty(PropertyName = "mileage_cat")]
    public string MileageCat { get; set; }
}
