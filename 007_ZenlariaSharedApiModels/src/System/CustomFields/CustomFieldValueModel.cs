using System;
using CustomFieldType = Zenlaria.Lms.Api.Enumeration.CustomFieldType;

namespace Zenlaria.Shared.Api.Models.System.CustomFields
{
    /// <summary>
    /// A model with field value information in the Zenlaria API
    /// </summary>
    public class CustomFieldValueModel
        : ICustomFieldValidationModel
    {
        /// <summary>
        /// Unique numeric identifier for the field value in the Zenlaria API
        /// </summary>
        public uint Id { get; set; }

        /// <summary>
        /// Unique numeric identifier for the company that owns the field value in the Zenlaria API
        /// </summary>
        public uint CompanyId { get; set; }

        /// <summary>
        /// Unique numeric identifier for the field that owns the field value in the Zenlaria API
        /// </summary>
        public uint FieldId { get; set; }

        /// <summary>
        /// Unique numeric identifier for the record that owns the field value in the Zenlaria API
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
        public CustomFieldType CustomFieldType { get; set; }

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
    }

}
