/*
 * Maps customer_portal_configuration_set rows: a named, company-scoped set with a url and an
 * active status.
 */
namespace Zenlaria.Database.Model
{
    [ExcludeFromCodeCoverage]
    [Table("customer_portal_configuration_set")]
    public class CustomerPortalConfigurationSet
    {
        /// <summary>
        /// SetId is a signed int, matching the int SetId held by CustomerPortalConfigurations rows.
        /// </summary>
        [Key, Required, Column("id")]
        public int SetId { get; set; }

        [Required, Column("company_id")]
        public uint CompanyId { get; set; }

        [Required, Column("name")]
        public string Name { get; set; }

        [Required, Column("url")]
        public string Url { get; set; }

        [Required, Column("status")]
        public bool Active { get; set; }
    }
}
