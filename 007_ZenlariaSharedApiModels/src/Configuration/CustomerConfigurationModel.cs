/*
 * One configuration value with a Spanish variant, type strings, an enum type and category, and
 * audit fields.
 */
using Newtonsoft.Json;
using Zenlaria.Lms.Api.Enumeration.CustomerPortal;

namespace Zenlaria.Shared.Api.Models.Configuration;

public class CustomerConfigurationModel
{
    public uint ConfigurationId { get; set; }

    /// <summary>
    /// This JsonIgnore is Newtonsoft's, so only Newtonsoft serialization drops CompanyId and the
    /// audit fields; System.Text.Json would still write them.
    /// </summary>
    [JsonIgnore] public uint CompanyId { get; set; }

    public uint SetId { get; set; }
    public string? Value { get; set; }
    public string? SpanishValue { get; set; }
    public string? ValueType { get; set; }
    public string? ValueTypeExtension { get; set; }
    public CustomerPortalConfigurationType ConfigurationType { get; set; }
    public CustomerPortalConfigurationCategoryType ConfigurationCategory { get; set; }
    [JsonIgnore] public uint CreatedById { get; set; }
    [JsonIgnore] public DateTime CreatedDatetime { get; set; }
    [JsonIgnore] public uint? ModifiedById { get; set; }
    [JsonIgnore] public DateTime? ModifiedDatetime { get; set; }

    public override string ToString()
    {
        // Prints the names first and then the values, for example "ConfigurationId: CompanyId, 5:
        // 12" for ids 5 and 12.
        return $"{nameof(ConfigurationId)}: {nameof(CompanyId)}, {ConfigurationId}: {CompanyId}";
    }
}
