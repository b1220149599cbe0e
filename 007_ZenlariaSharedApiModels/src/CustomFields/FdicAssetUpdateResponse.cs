/*
 * Gathers AssetUpdate results in a private list filled through Add and AddRange and read only by
 * enumeration. Both enumerators walk that one list.
 */
using System.Collections;
using System.Collections.Generic;


namespace Zenlaria.Shared.Api.Models.CustomFields
{

	public class FdicAssetUpdateResponse : IEnumerable<AssetUpdate>
	{
		private List<AssetUpdate> items = new List<AssetUpdate>();

		public void AddRange(IEnumerable<AssetUpdate> assets)
		{
			items.AddRange(assets);
		}
		public void Add(AssetUpdate asset)
		{
			items.Add(asset);
		}


		public IEnumerator<AssetUpdate> GetEnumerator()
		{
			return items.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}
	}
}
