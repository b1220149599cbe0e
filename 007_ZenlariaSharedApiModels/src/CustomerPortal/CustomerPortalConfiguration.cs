using Zenlaria.Lms.Api.Enumeration.CustomerPortal;

namespace Zenlaria.Shared.Api.Models.CustomerPortal;

/// <summary>
/// Configuration items for Customer Portal
/// </summary>
public class CustomerPortalConfiguration
{
    /// <summary>
    /// Specific Id for configuration item
    /// </summary>
    public int ConfigurationId { get; set; }

    /// <summary>
    /// Placeholder set identifier for grouping set of configurations
    /// </summary>
    public int SetId { get; set; }

    /// <summary>
    /// Value of configuration item
    /// </summary>
    public string Value { get; set; }

    /// <summary>
    /// Spanish value of configuration item
    /// </summary>
    public string SpanishValue { get; set; }

    /// <summary>
    /// Type of value
    /// </summary>
    public string ValueType { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public string ValueTypeExtension { get; set; }

    /// <summary>
    /// The configuration item type.
    /// </summary>
    public CustomerPortalConfigurationType ConfigurationType { get; set; }

    /// <summary>
    /// Configuration Category of Customer Portal (e.g. Loan Payment Messages)
    /// </summary>
    public CustomerPortalConfigurationCategoryType ConfigurationCategory { get; set; }
}
