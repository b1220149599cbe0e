using Zenlaria.Lms.Api.Enumeration;

namespace Zenlaria.App.Components.CustomFields.Models
{
    public class CustomFieldSaveData
    {
        public long CustomFieldId { get; set; }

        public long RecordId { get; set; }

        /// <summary>
        /// Value of this property dictates what the type of data/object contained in the Values property
        /// </summary>
        public CustomFieldType TypeId { get; set; }

        /// <summary>
        /// Element types depend on TypeId and are not checked here.
        /// </summary>
        public List<object> Values { get; set; }
    }
}
