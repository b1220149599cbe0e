/*
 * Maps customer_portal_configurations rows. Each row is one value inside a configuration set, with
 * an optional Spanish value, a value type and extension, a configuration type and category, and
 * audit fields. ToString gives a short identity string.
 */
namespace Zenlaria.Database.Model
{
    [ExcludeFromCodeCoverage]
    [Table("customer_portal_configurations")]
    public class CustomerPortalConfigurations
    {
        [Key, Required, Column("id")]
        public int ConfigurationId { get; set; }

        [Required, Column("company_id")]
        public uint CompanyId { get; set; }

        [Required, Column("set_id")]
        public int SetId { get; set; }

        [Required, Column("value")]
        public string Value { get; set; }

        [Column("spanish_value")]
        public string? SpanishValue { get; set; }

        [Required, Column("value_type")]
        public string ValueType { get; set; }

        [Column("value_type_ext")]
        public string? ValueTypeExtension { get; set; }

        /// <summary>
        /// The type and category ids are read as enums by their underlying integer values, so an id
        /// without a matching enum member still loads as a bare number.
        /// </summary>
        [Required, Column("customer_portal_configuration_type_id")]
        public CustomerPortalConfigurationType ConfigurationType {get; set; }

        [Required, Column("customer_portal_configuration_category_id")]
        public CustomerPortalConfigurationCategoryType ConfigurationCategory { get; set; }


        [Required, Column("created_by_id")]
        public uint CreatedById { get; set; }

        [Required, Column("created_datetime")]
        public DateTime CreatedDatetime { get; set; }

        /// <summary>
        /// The modified fields are nullable, while the created fields are required.
        /// </summary>
        [Column("modified_by_id")]
        public uint? ModifiedById { get; set; }

        [Column("modified_datetime")]
        public DateTime? ModifiedDatetime { get; set; }

        /// <summary>
        /// The output begins with the two property names and then their values. For ConfigurationId
        /// 5 and CompanyId 2 it returns "ConfigurationId: CompanyId, 5: 2".
        /// </summary>
        public override string ToString() => $"{nameof(ConfigurationId)}: {nameof(CompanyId)}, {this.ConfigurationId}: {this.CompanyId}";
    }

}
