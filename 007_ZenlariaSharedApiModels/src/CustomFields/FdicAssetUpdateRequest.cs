/*
 * Gathers Asset items in a private list that grows through Add and AddRange and can be read only
 * by enumeration. Having Add plus IEnumerable permits collection initializer syntax.
 */
using System.Collections;
using System.Collections.Generic;

namespace Zenlaria.Shared.Api.Models.CustomFields
{
    public class FdicAssetUpdateRequest : IEnumerable<Asset>
    {
        private List<Asset> items = new List<Asset>();

        /// <summary>
        /// List.AddRange throws on a null sequence.
        /// </summary>
        public void AddRange(IEnumerable<Asset> assets)
        {
            items.AddRange(assets);
        }
        public void Add(Asset asset)
        {
            items.Add(asset);
        }


        public IEnumerator<Asset> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}
