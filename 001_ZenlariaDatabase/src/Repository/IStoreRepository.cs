/*
 * Declares store lookups within a company, including a store's business date as a DateOnly and the
 * corporate store ids linked to a store.
 */
using Zenlaria.Database.Model;

namespace Zenlaria.Database.Repository
{
	public interface IStoreRepository
	{
		DateOnly GetStoreBusinessDate(uint companyId, uint storeId);
		uint[] GetSharedCorporateStoreIds(uint companyId, uint sourceStoreId);
		uint GetCorporateStoreId(uint companyId, uint storeId);
		StoreView Get(uint companyId, uint storeId);
		StoreListView GetLocationByStoreId(uint companyId, uint storeId);
	}
}
