/*
 * Declares store lookups by id and as a list; both results are nullable, and so are the list's
 * elements, so callers need null checks at both levels.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using System.Threading;
using Flurl;
using Flurl.Http;
using Zenlaria.Shared.Api.Models.Store;
using MethodBase = System.Reflection.MethodBase;

namespace Zenlaria.App.Components.Services
{
    public interface IStoreService
    {
        Task<Store?> GetStoreDetails(uint storeId, CancellationToken cancellation = default);
        Task<List<StoreView?>?> GetStoreList(CancellationToken cancellation = default);
    }
}
