using System;
using System.Collections.Generic;
using CustomFieldTypeEnum = Zenlaria.Lms.Api.Enumeration.CustomFieldType;

namespace Zenlaria.Shared.Api.Models.System.CustomFields
{
    /// <summary>
    /// A model with field value information in the Zenlaria API
    /// </summary>
    public class CustomFieldValueDataModel
    {
        /// <summary>
        /// Unique numeric identifier for the field in the Zenlaria API
        /// </summary>
        public uint FieldId { get; set; }

        /// <summary>
        /// Unique numeric identifier for the field value in the Zenlaria API
        /// </summary>
        public uint ValueId { get; set; }

        /// <summary>
        /// Unique numeric identifier for the company that owns the field value in the Zenlaria API
        /// </summary>
        public uint CompanyId { get; set; }

        /// <summary>
        /// Unique numeric identifier for the record that owns the custom field value in the Zenlaria API
        /// </summary>
        public uint RecordId { get; set; }

        /// <summary>
        /// The value of the field value in the Zenlaria API
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// The date value for the field's value in the Zenlaria API
        /// </summary>
        public DateTime? DateValue { get; set; }

        /// <summary>
        /// The decimal value for the field's value in the Zenlaria API
        /// </summary>
        public decimal? DecimalValue { get; set; }

        /// <summary>
        /// The date/time the field value was created in the Zenlaria API
        /// </summary>
        public DateTime AddedDateTime { get; set; }

        /// <summary>
        /// Unique numeric identifier for the user that created the field value in the Zenlaria API
        /// </summary>
        public uint AddedUserId { get; set; }

        /// <summary>
        /// Boolean flag indicating if the field value is active in the Zenlaria API
        /// </summary>
        public bool IsActive { get; set; }

        /// <summary>
        /// The date/time the field value was removed in the Zenlaria API
        /// </summary>
        public DateTime? RemovedDateTime { get; set; }

        /// <summary>
        /// Unique numeric identifier for the user that removed the field value in the Zenlaria API
        /// </summary>
        public uint RemovedUserId { get; set; }

        /// <summary>
        /// The type of field for the field value in the Zenlaria API
        /// </summary>
        public CustomFieldTypeEnum CustomFieldType { get; set; }

        /// <summary>
        /// Unique numeric identifier for the field's type in the Zenlaria API
        /// </summary>
        public uint TypeId { get; set; }

        /// <summary>
        /// Boolean flag indicating if the field is required for the field value in the Zenlaria API
        /// </summary>
        public bool IsRequired { get; set; }

        /// <summary>
        /// Custom error message to use if defined
        /// </summary>
        public string ErrorMessage { get; set; }

        /// <summary>
        /// Name of the field in the Zenlaria API
        /// </summary>
        public string FieldName { get; set; } = string.Empty;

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
        /// Compiled scope attribute for the field value in the Zenlaria API
        /// </summary>
        public string Scope
        {
            // Builds the same " / " separated zone-to-store path as the field model; falls back to
            // "Global" when all names are empty.
            get
            {
                string scope = string.Empty;
                // Names are kept only when non-empty, so a store-only scope reads " / StoreName".
                scope += (this.ZoneName?.Length > 0) ? this.ZoneName : string.Empty;
                scope += (this.DivisionName?.Length > 0) ? " / " + this.DivisionName : string.Empty;
                scope += (this.RegionName?.Length > 0) ? " / " + this.RegionName : string.Empty;
                scope += (this.DistrictName?.Length > 0) ? " / " + this.DistrictName : string.Empty;
                scope += (this.StoreName?.Length > 0) ? " / " + this.StoreName : string.Empty;
                if (!string.IsNullOrEmpty(scope))
                {
                    return scope;
                }
                return "Global";
            }
        }

        /// <summary>
        /// The active list values of the field value's select and multiple select field types in the Zenlaria API
        /// </summary>
        public List<string> ActiveMultiItems { get; set; } = new();

        /// <summary>
        /// Not initialized, unlike ActiveMultiItems, so it may be null.
        /// </summary>
        public List<CustomFieldValueDataModel> MultiItems { get; set; }

        /// <summary>
        /// Checks only the required rule and ignores length and amount limits; it returns true for
        /// optional fields.
        /// </summary>
        public bool Validate()
        {
            bool valid = true;
            if (this.IsRequired)
            {
                // Each type is checked by its own storage property: Amount needs DecimalValue,
                // Date needs a value after MinValue, MultiSelect needs at least one active item,
                // and all other types need non-blank text.
                valid = this.CustomFieldType switch
                {
                    CustomFieldTypeEnum.Amount => this.DecimalValue.HasValue,
                    CustomFieldTypeEnum.Date => this.DateValue.HasValue && this.DateValue > DateTime.MinValue,
                    CustomFieldTypeEnum.List => this.ActiveMultiItems.Count > 0,
                    _ => !string.IsNullOrWhiteSpace(this.Value)
                };
            }
            if (!valid)
            {
                // A failed check stores the key "required_field" in place of any custom message
                // that was already there.
                this.ErrorMessage = "required_field";
                return valid;
            }
            // A passing check clears any earlier error, so a stale message does not outlive a
            // corrected value.
            this.ErrorMessage = null;
            return valid;
        }

        /// <summary>
        /// A shallow copy: the ActiveMultiItems and MultiItems lists are shared with the original,
        /// so changing them in the copy changes both.
        /// </summary>
        public CustomFieldValueDataModel Copy()
        {
            return (CustomFieldValueDataModel)this.MemberwiseClone();
        }
    }
}
