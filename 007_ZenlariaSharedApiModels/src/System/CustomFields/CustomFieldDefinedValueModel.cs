using System;

namespace Zenlaria.Shared.Api.Models.System.CustomFields
{
    /// <summary>
    /// A model with field information in the Zenlaria API
    /// </summary>
    public class CustomFieldDefinedValueModel
    {
        /// <summary>
        /// Unique numeric identifier for the defined value in the Zenlaria API
        /// </summary>
        public uint Id { get; set; }

        /// <summary>
        /// Unique numeric identifier for the company that owns the defined value in the Zenlaria API
        /// </summary>
        public uint CompanyId { get; set; }

        /// <summary>
        /// Unique numeric identifier for the custom field that owns the defined value in the Zenlaria API
        /// </summary>
        public uint FieldId { get; set; }

        /// <summary>
        /// Unique numeric identifier for the defined value's zone in the Zenlaria API
        /// </summary>
        public uint ZoneId { get; set; }

        /// <summary>
        /// Unique numeric identifier for the defined value's division in the Zenlaria API
        /// </summary>
        public uint DivisionId { get; set; }

        /// <summary>
        /// Unique numeric identifier for the defined value's region in the Zenlaria API
        /// </summary>
        public uint RegionId { get; set; }

        /// <summary>
        /// Unique numeric identifier for the defined value's district in the Zenlaria API
        /// </summary>
        public uint DistrictId { get; set; }

        /// <summary>
        /// Unique numeric identifier for the defined value's store in the Zenlaria API
        /// </summary>
        public uint StoreId { get; set; }

        /// <summary>
        /// The defined value's lookup code in the Zenlaria API
        /// </summary>
        public string LookupCode { get; set; }

        /// <summary>
        /// The defined value in the Zenlaria API
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// The date/time the defined value was created in the Zenlaria API
        /// </summary>
        public DateTime CreatedDateTime { get; set; }

        /// <summary>
        /// Unique numeric identifier for the user that created the defined value in the Zenlaria API
        /// </summary>
        public uint CreatedUserId { get; set; }

        /// <summary>
        /// Boolean flag indicating if the defined value has been deleted in the Zenlaria API
        /// </summary>
        public bool IsDeleted { get; set; }

        /// <summary>
        /// The date/time the defined value was deleted in the Zenlaria API
        /// </summary>
        public DateTime? DeleteDateTime { get; set; }

        /// <summary>
        /// Unique numeric identifier for the user that deleted the defined value in the Zenlaria API
        /// </summary>
        public uint? DeleteUserId { get; set; }

        /// <summary>
        /// Name of the defined value's zone in the Zenlaria API
        /// </summary>
        public string ZoneName { get; set; }

        /// <summary>
        /// Name of the defined value's division in the Zenlaria API
        /// </summary>
        public string DivisionName { get; set; }

        /// <summary>
        /// Name of the defined value's region in the Zenlaria API
        /// </summary>
        public string RegionName { get; set; }

        /// <summary>
        /// Name of the defined value's district in the Zenlaria API
        /// </summary>
        public string DistrictName { get; set; }

        /// <summary>
        /// Name of the defined value's store in the Zenlaria API
        /// </summary>
        public string StoreName { get; set; }

        /// <summary>
        /// Compiled display value attribute for the defined value in the Zenlaria API
        /// </summary>
        public string DisplayValue
        {
            // With a lookup code the result is "CODE - value"; without one it is just the trimmed
            // value, or an empty string when Value is null.
            get
            {
                if (!string.IsNullOrWhiteSpace(this.LookupCode))
                {
                    // Value may be null here, which leaves the result as "CODE - " with nothing
                    // after the dash.
                    return this.LookupCode.Trim() + " - " + this.Value?.Trim();
                }
                return (this.Value?.Trim() ?? "");
            }
        }

        /// <summary>
        /// Compiled scope attribute for the defined value in the Zenlaria API
        /// </summary>
        public string Scope
        {
            // Joins the non-empty level names from zone down to store with " / "; if no name is
            // set the value is treated as global.
            get
            {
                string scope = string.Empty;
                scope += (this.ZoneName?.Length > 0) ? this.ZoneName : string.Empty;
                // If ZoneName is empty the result starts with " / ", for example " / East / Store
                // 5".
                scope += (this.DivisionName?.Length > 0) ? " / " + this.DivisionName : string.Empty;
                scope += (this.RegionName?.Length > 0) ? " / " + this.RegionName : string.Empty;
                scope += (this.DistrictName?.Length > 0) ? " / " + this.DistrictName : string.Empty;
                scope += (this.StoreName?.Length > 0) ? " / " + this.StoreName : string.Empty;
                if (!string.IsNullOrEmpty(scope))
                {
                    return scope;
                }
                else
                {
                    return "Global";
                }
            }
        }
    }
}
