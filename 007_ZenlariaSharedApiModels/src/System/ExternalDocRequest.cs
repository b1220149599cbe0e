/*
 * Describes external document types and a response that wraps a list of them with a count.
 */
using System.Collections.Generic;

namespace Zenlaria.Shared.Api.Models.System
{
    public class ExtDocTypeModel
    {
           public uint ExtDocTypeId { get; set; }
           
           public string ExtDocType { get; set; }
           
           public string DisplayName { get; set; }
           
           public bool IsCustomerRequestable { get; set; }

           public string TranslationToken { get; set; }
    }

    public class ExtDocTypeResponseModel
    {
        public ExtDocTypeResponseModel()
        {
            // Items has no setter, so this is its only assignment: callers fill the list in place,
            // and it is non-null after construction.
            Items = new List<ExtDocTypeModel>();
        }
        /// <summary>
        /// Count is set on its own and is not derived from Items, so the two can differ.
        /// </summary>
        public int Count { get; set; }

        public List<ExtDocTypeModel> Items { get; }
    }
}
