/*
 * Takes, inspects and releases a service lock on a record of a given object type by sending GET
 * requests to the session's API. Each request carries the session's API key and bearer token. The
 * record id and the numeric value of the ObjectMaster enum are both placed in the path. For
 * example, record 42 with an enum value of 3 calls api/ServiceLock/Lock/42/3, and the JSON
 * response is deserialized into a ServiceLock or a bool.
 */
using Flurl.Http;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Lms.Core;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Shared.Api.Models;

namespace Zenlaria.App.Lms.Providers;

public class ServiceLockProvider : IServiceLockProvider
{
    private readonly SessionContext sessionContext;

    public ServiceLockProvider(SessionContext sessionContext)
    {
        this.sessionContext = sessionContext ?? throw new ArgumentNullException(nameof(sessionContext));
    }

    /// <summary>
    /// Taking the lock is a GET request, and the server's ServiceLock answer is returned as-is.
    /// </summary>
    public async Task<ServiceLock> Lock(uint recordId, ObjectMaster objectMaster, CancellationToken cancellation)
    {
        return await sessionContext.RelatedProducts.ApiUrl
            .WithHeader("x-api-key", sessionContext.ApiKey)
            .WithHeader("Authorization", $"Bearer {sessionContext.AuthenticationToken}")
            .AppendPathSegment($"api/ServiceLock/Lock/{recordId}/{(uint)objectMaster}")
            .GetJsonAsync<ServiceLock>(cancellation);
    }

    public async Task<ServiceLock> GetLockInfo(uint recordId, ObjectMaster objectMaster, CancellationToken cancellation)
    {
        return await sessionContext.RelatedProducts.ApiUrl
            .WithHeader("x-api-key", sessionContext.ApiKey)
            .WithHeader("Authorization", $"Bearer {sessionContext.AuthenticationToken}")
            .AppendPathSegment($"api/ServiceLock/GetLockInfo/{recordId}/{(uint)objectMaster}")
            .GetJsonAsync<ServiceLock>(cancellation);
    }

    /// <summary>
    /// Returns the boolean that the server sends back for the release.
    /// </summary>
    public async Task<bool> ReleaseLock(uint recordId, ObjectMaster objectMaster, CancellationToken cancellation)
    {
        return await sessionContext.RelatedProducts.ApiUrl
            .WithHeader("x-api-key", sessionContext.ApiKey)
            .WithHeader("Authorization", $"Bearer {sessionContext.AuthenticationToken}")
            .AppendPathSegment($"api/ServiceLock/ReleaseLock/{recordId}/{(uint)objectMaster}")
            .GetJsonAsync<bool>(cancellation);
    }
}
