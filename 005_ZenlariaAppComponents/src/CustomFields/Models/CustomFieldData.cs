/*
 * Bundles lists of custom fields, their stored values and their defined values from the database
 * model into one object.
 */
using System.Collections.Generic;
using Zenlaria.Database.Model.CustomFields;

namespace Zenlaria.App.Components.CustomFields.Models
{
    public class CustomFieldData
    {
        public List<CustomField> CustomFields { get; set; }

        public List<CustomFieldValue> CustomFieldValues { get; set; }

        public List<CustomFieldDefinedValue> CustomFieldDefinedValues { get; set; }
    }
}
