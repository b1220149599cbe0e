/*
 * Reads store data from the session's API with the session's API key and bearer token. GetStore
 * appends the store id as its own path segment after GetStoreDetails, and GetStoreList fetches
 * every store view in a single GET request.
 */
using Zenlaria.App.Lms.Core;
using Zenlaria.Shared.Api.Models.Store;
using Flurl.Http;

namespace Zenlaria.App.Lms.Providers;

public class StoreProvider
{
    private readonly SessionContext sessionContext;

    public StoreProvider(SessionContext sessionContext)
    {
        this.sessionContext = sessionContext ?? throw new ArgumentNullException(nameof(sessionContext));
    }

    /// <summary>
    /// For store 7 the path ends in api/Store/GetStoreDetails/7.
    /// </summary>
    public async Task<Store> GetStore(uint storeId, CancellationToken cancellation)
    {
        return await sessionContext.RelatedProducts.ApiUrl
            .WithHeader("x-api-key", sessionContext.ApiKey)
            .WithHeader("Authorization", $"Bearer {sessionContext.AuthenticationToken}")
            .AppendPathSegment("api/Store/GetStoreDetails")
            .AppendPathSegment(storeId)
            .GetJsonAsync<Store>(cancellation);
    }
    public async Task<List<StoreView>> GetStoreList(CancellationToken cancellation)
    {
        return await sessionContext.RelatedProducts.ApiUrl
            .WithHeader("x-api-key", sessionContext.ApiKey)
            .WithHeader("Authorization", $"Bearer {sessionContext.AuthenticationToken}")
            .AppendPathSegment("api/Store/GetStoreList")
            .GetJsonAsync<List<StoreView>>(cancellation);
    }
}
