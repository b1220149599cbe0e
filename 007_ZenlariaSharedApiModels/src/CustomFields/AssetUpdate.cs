/*
 * Carries one loan's Asset with a true/false flag per field name, the custom field values and
 * changes behind an update, a ValuesUpdated flag and error text. The constructor creates all four
 * collections so callers can add to them at once. Json.NET skips CustomFieldValues and Changes.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Zenlaria.Shared.Api.Models.System.CustomFields;

namespace Zenlaria.Shared.Api.Models.CustomFields
{
    public class AssetUpdate
    {
        public AssetUpdate()
        {
            this.Changes = new List<CustomFieldValueChangesModel>();
            this.CustomFieldValues = new List<CustomFieldValueModel>();
            this.Errors = new List<string>();
            // Seeds false under each of the five name constants; lookups must use these exact
            // strings, and a new field needs both a constant and an entry here.
            this.FieldUpdateStatus = new Dictionary<string, bool> { { ManagingAO, false }, { MarketingAO, false }, { AssetSubType, false }, { SaleKey, false }, { PoolCode, false } };
        }

        public const string ManagingAO = "Managing AO";
        public const string MarketingAO = "Marketing AO";
        public const string AssetSubType = "Asset Sub Type";
        public const string SaleKey = "Sale Key";
        public const string PoolCode = "Pool Code";


        public string LoanId { get; set; }
        public Asset Asset { get; set; }
        public Dictionary<string, bool> FieldUpdateStatus { get; set; }

        [JsonIgnore]
        public List<CustomFieldValueModel> CustomFieldValues { get; set; }  // used for update

        [JsonIgnore]
        public List<CustomFieldValueChangesModel> Changes { get; set; } // used for update
        public bool ValuesUpdated { get; set; }


        /// <summary>
        /// Json.NET drops Errors only when null, but the constructor sets an empty list, so [] is
        /// written by default.
        /// </summary>
        [JsonProperty("Errors", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public IList<string> Errors { get; set; }


    }
}
