using System;
using System.Collections.Generic;

namespace Zenlaria.Shared.Api.Models.System.CustomFields
{
    /// <summary>
    /// A model with field information in the Zenlaria API
    /// </summary>
    public class CustomFieldModel
        : ICustomFieldValidationModel
    {
        /// <summary>
        /// Unique numeric identifier for the field in the Zenlaria API
        /// </summary>
        public uint Id { get; set; }

        /// <summary>
        /// Unique numeric identifier for the company that owns the field in the Zenlaria API
        /// </summary>
        public uint CompanyId { get; set; }

        /// <summary>
        /// Unique numeric identifier for the field's zone in the Zenlaria API
        /// </summary>
        public uint ZoneId { get; set; }

        /// <summary>
        /// Unique numeric identifier for the field's division in the Zenlaria API
        /// </summary>
        public uint DivisionId { get; set; }

        /// <summary>
        /// Unique numeric identifier for the field's region in the Zenlaria API
        /// </summary>
        public uint RegionId { get; set; }

        /// <summary>
        /// Unique numeric identifier for the field's district in the Zenlaria API
        /// </summary>
        public uint DistrictId { get; set; }

        /// <summary>
        /// Unique numeric identifier for the field's store in the Zenlaria API
        /// </summary>
        public uint StoreId { get; set; }

        /// <summary>
        /// Unique numeric identifier for the field's type in the Zenlaria API
        /// </summary>
        public uint TypeId { get; set; }

        /// <summary>
        /// Unique numeric identifier for the field's category in the Zenlaria API
        /// </summary>
        public uint CategoryId { get; set; }

        /// <summary>
        /// Unique numeric identifier for the field's data source in the Zenlaria API
        /// </summary>
        public uint DataSourceId { get; set; }

        /// <summary>
        /// Unique numeric identifier for the field's data source option category in the Zenlaria API
        /// </summary>
        public uint DsOptionCategoryId { get; set; }

        /// <summary>
        /// Name of the field in the Zenlaria API
        /// </summary>
        public string FieldName { get; set; }

        /// <summary>
        /// The date/time the field was created in the Zenlaria API
        /// </summary>
        public DateTime CreatedDateTime { get; set; }
        
        /// <summary>
        /// Unique numeric identifier for the user that created the field in the Zenlaria API
        /// </summary>
        public uint CreatedUserId { get; set; }

        /// <summary>
        /// Boolean flag indicating if the field has been deleted in the Zenlaria API
        /// </summary>
        public bool IsDeleted { get; set; }
        
        /// <summary>
        /// The date/time the field was deleted in the Zenlaria API
        /// </summary>
        public DateTime? DeleteDateTime { get; set; }

        /// <summary>
        /// Unique numeric identifier for the user that deleted the field in the Zenlaria API
        /// </summary>
        public uint? DeleteUserId { get; set; }

        /// <summary>
        /// The minimum length required for the field in the Zenlaria API
        /// </summary>
        public int? TextMinimumLength { get; set; }

        /// <summary>
        /// The maximum length required for the field in the Zenlaria API
        /// </summary>
        public int? TextMaximumLength { get; set; }

        /// <summary>
        /// The minimum amount required for the field in the Zenlaria API
        /// </summary>
        public decimal? AmountMinimumValue { get; set; }

        /// <summary>
        /// The maximum amount required for the field in the Zenlaria API
        /// </summary>
        public decimal? AmountMaximumValue { get; set; }

        /// <summary>
        /// Boolean flag indicating if the field's amount must be a whole number in the Zenlaria API
        /// </summary>
        public bool AmountIsWhole { get; set; }

        /// <summary>
        /// The sorting order of the field in the Zenlaria API
        /// </summary>
        public uint? SortOrder { get; set; }

        /// <summary>
        /// Boolean flag indicating if the field is required in the Zenlaria API
        /// </summary>
        public bool IsRequired { get; set; }

        /// <summary>
        /// Boolean flag indicating if the field is searchable in the Zenlaria API
        /// </summary>
        public bool IsSearchable { get; set; }

        /// <summary>
        /// Boolean flag indicating if the field allows api updates in the Zenlaria API
        /// </summary>
        public bool AllowApiUpdate { get; set; }

        /// <summary>
        /// Name of the field's category in the Zenlaria API
        /// </summary>
        public string CategoryName { get; set; }

        /// <summary>
        /// Unique numeric identifier for the field's parent category in the Zenlaria API
        /// </summary>
        public uint ParentCategoryId { get; set; }

        /// <summary>
        /// Unique numeric identifier for the field's root category in the Zenlaria API
        /// </summary>
        public uint RootCategoryId { get; set; }

        /// <summary>
        /// Name of the field's type in the Zenlaria API
        /// </summary>
        public string TypeName { get; set; }

        /// <summary>
        /// Name of the field's zone in the Zenlaria API
        /// </summary>
        public string ZoneName { get; set; }

        /// <summary>
        /// Name of the field's division in the Zenlaria API
        /// </summary>
        public string DivisionName { get; set; }

        /// <summary>
        /// Name of the field's region in the Zenlaria API
        /// </summary>
        public string RegionName { get; set; }

        /// <summary>
        /// Name of the field's district in the Zenlaria API
        /// </summary>
        public string DistrictName { get; set; }

        /// <summary>
        /// Name of the field's store in the Zenlaria API
        /// </summary>
        public string StoreName { get; set; }

        /// <summary>
        /// The value for the field in the Zenlaria API
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// The possible list values of the field's select and multiple select field types in the Zenlaria API
        /// </summary>
        public List<string> ListValue { get; set; }

        /// <summary>
        /// The date value for the field in the Zenlaria API
        /// </summary>
        public DateTime? DateValue { get; set; }

        /// <summary>
        /// The decimal value for the field's amount field type in the Zenlaria API
        /// </summary>
        public decimal? DecimalValue { get; set; }

        /// <summary>
        /// Custom error message to use if defined
        /// </summary>
        public string ErrorMessage { get; set; }

        /// <summary>
        /// Compiled scope attribute for the field in the Zenlaria API
        /// </summary>
        public string Scope
        {
            // Joins the non-empty scope names with " / " from zone to store; "Global" is returned
            // when every name is empty or null.
            get
            {
                string scope = string.Empty;
                // A missing ZoneName with a later name present leaves a leading " / " in the
                // result.
                scope += (this.ZoneName?.Length > 0) ? this.ZoneName : string.Empty;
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
    
    /// <summary>
    /// A response holding custom fields from the Zenlaria API
    /// </summary>
    public class CustomFieldResponseModel
    {
        /// <summary>
        /// The number of custom fields in the response
        /// </summary>
        public int Count { get; set; }

        /// <summary>
        /// The custom fields in the response
        /// </summary>
        public List<CustomFieldModel> Items { get; }

        /// <summary>
        /// Creates a response with an empty list of custom fields
        /// </summary>
        public CustomFieldResponseModel()
        {
            // Items has no setter, so this list is the one that is always filled; Count does not
            // track its size.
            this.Items = new List<CustomFieldModel>();
        }
    }
}
