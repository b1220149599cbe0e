/*
 * Records one custom field value stored for a record, with the user and time it was added and,
 * through the nullable pair, who removed it and when.
 */
using System;

namespace Zenlaria.Shared.Api.Models.CustomFields
{
    public class CustomFieldValueHistoryItem
    {
        public long ValueId { get; set; }
        public long FieldId { get; set; }
        public long FieldName { get; set; }
        public string Value { get; set; }

        public long RecordId { get; set; }

        public bool IsActive { get; set; }
        public DateTime AddedDateTime { get; set; }
        public string AddedUser { get; set; }

        public DateTime? RemovedDateTime { get; set; }
        public string RemovedUser { get; set; }
    }
}
