using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

using Zenlaria.App.Components.Services;
using Zenlaria.App.Lms.Providers;
using Zenlaria.Shared.Api.Models.Store;

namespace Zenlaria.App.Lms.Services;

/// <summary>
/// Caches one store's details and the full store list for the life of this instance.
/// </summary>
public class StoreService: IStoreService
{
    private readonly StoreProvider storeProvider;

    public StoreService(StoreProvider storeProvider)
    {
        this.storeProvider = storeProvider;
    }

    private uint? StoreId { get; set; }

    private Store Store { get; set; }

    private List<StoreView> StoreList { get; set; }

    public async Task<Store> GetStoreDetails(uint storeId, CancellationToken cancellation = default)
    {
        // Only the last requested store is kept. Switching ids refetches every time, and the same
        // id never refetches, even if the earlier result was null; a fetch that failed is made again.
        if (this.StoreId != storeId)
        {
            this.Store = await this.storeProvider.GetStore(storeId, cancellation);
            this.StoreId = storeId;
        }

        return this.Store;
    }

    public async Task<List<StoreView>> GetStoreList(CancellationToken cancellation = default)
    {
        // The list is fetched once. After that it is never refreshed while the instance lives.
        if (this.StoreList == null)
        {
            this.StoreList = await this.storeProvider.GetStoreList(cancellation);
        }

        return this.StoreList;
    }
}
