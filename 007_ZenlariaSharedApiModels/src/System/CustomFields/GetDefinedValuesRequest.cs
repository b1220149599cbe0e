using System.Collections.Generic;

namespace Zenlaria.Shared.Api.Models.System.CustomFields
{

    /// <summary>
    /// Asks for the defined values of the listed custom fields; FieldIds starts empty and
    /// CustomerId may be null.
    /// </summary>
    public class GetDefinedValuesRequest
    {
        /// <summary>
        /// Unique numeric identifier for the customer in the Zenlaria API
        /// </summary>
        public uint? CustomerId { get; set; }

        /// <summary>
        /// List of unique numeric identifiers for the custom fields in the Zenlaria API
        /// </summary>
        public List<uint> FieldIds { get; set; } = [];
    }
}
