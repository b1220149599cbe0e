namespace Zenlaria.Shared.Api.Models.System.CustomFields
{
    /// <summary>
    /// A model with field value history information in the Zenlaria API
    /// </summary>
    public class CustomFieldValueChangesModel
    {
        /// <summary>
        /// Unique numeric identifier for the field value in the Zenlaria API
        /// </summary>
        public uint ValueId { get; set; }

        /// <summary>
        /// Unique numeric identifier for the field in the Zenlaria API
        /// </summary>
        public uint FieldId { get; set; }

        /// <summary>
        /// Name of the field in the Zenlaria API
        /// </summary>
        public string FieldName { get; set; }

        /// <summary>
        /// Name of the field type in the Zenlaria API
        /// </summary>
        public string FieldTypeName { get; set; }

        /// <summary>
        /// The new value stored for the field in the Zenlaria API
        /// </summary>
        public string NewValue { get; set; }

        /// <summary>
        /// A more english and user friendly version of the new value in the Zenlaria API
        /// </summary>
        public string NewValueDisplay { get; set; }

        /// <summary>
        /// The old value once stored for the field in the Zenlaria API
        /// </summary>
        public string OldValue { get; set; }

        /// <summary>
        /// A more english and user friendly version of the old value in the Zenlaria API
        /// </summary>
        public string OldValueDisplay { get; set; }
    }
}
