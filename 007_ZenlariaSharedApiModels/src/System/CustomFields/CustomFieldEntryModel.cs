using System;
using System.Collections.Generic;
using CustomFieldCategoryEnum = Zenlaria.Lms.Api.Enumeration.CustomFieldCategory;
using CustomFieldTypeEnum = Zenlaria.Lms.Api.Enumeration.CustomFieldType;

namespace Zenlaria.Shared.Api.Models.System.CustomFields
{
    /// <summary>
    /// Describes one custom field for data entry, with its category, type, ordering and selectable
    /// values.
    /// </summary>
    public class CustomFieldEntryModel
    {
        /// <summary>
        /// Unique numeric identifier for the field in the Direct Loan API
        /// </summary>
        public uint CustomFieldId { get; set; }

        /// <summary>
        /// Name of the field in the Direct Loan API
        /// </summary>
        public string FieldName { get; set; } = string.Empty;

        /// <summary>
        /// Unique identifier for the category of the field in the Direct Loan API
        /// </summary>
        public CustomFieldCategoryEnum CustomFieldCategory { get; set; }

        /// <summary>
        /// Unique identifier for the type of the field in the Direct Loan API
        /// </summary>
        public CustomFieldTypeEnum CustomFieldType { get; set; }

        /// <summary>
        /// A number that denotes the field's position among the other fields when ordered ascendingly
        /// </summary>
        public uint SortOrder { get; set; }

        /// <summary>
        /// Starts empty so callers can add lookup options without a null check; ListItems has no
        /// initializer and may be null.
        /// </summary>
        public List<LookupFieldValue> LookupValues { get; set; } = new();
        public List<KeyValuePair<uint, string>> ListItems { get; set; }

        /// <summary>
        /// Lookup options are stored as a nested class so the field and its allowed values travel
        /// together.
        /// </summary>
        [Serializable]
        public class LookupFieldValue
        {
            /// <summary>
            /// There is no parameterless constructor, so a deserializer has to bind through this
            /// constructor's parameters.
            /// </summary>
            public LookupFieldValue(uint id, string lookupCode, string value)
            {
                this.Id = id;
                this.LookupCode = lookupCode;
                this.Value = value;
            }

            /// <summary>
            /// Unique identifier for the Lookup Value
            /// </summary>
            public uint Id { get; set; }

            /// <summary>
            /// Lookup Code for the Lookup Value
            /// </summary>
            public string LookupCode { get; set; }

            /// <summary>
            /// Value for the Lookup Value
            /// </summary>
            public string Value { get; set; }

            /// <summary>
            /// Always formatted as "CODE - value" with no null guard; a null LookupCode or Value
            /// throws.
            /// </summary>
            public string DisplayValue
            {
                get
                {
                    return this.LookupCode.Trim() + " - " + this.Value.Trim();
                }
            }
        }
    }
}
