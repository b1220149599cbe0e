/*
 * Wraps a list of Asset records; the list starts null until set.
 */
using System.Collections.Generic;

namespace Zenlaria.Shared.Api.Models.CustomFields
{
    public class AssetRequest
    {
        public List<Asset> Assets { get; set; }
    }
}
