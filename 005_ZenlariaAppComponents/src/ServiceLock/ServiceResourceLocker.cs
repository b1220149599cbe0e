using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using System;
using System.Threading.Tasks;
using System.Timers;
using Zenlaria.App.Components.Providers;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Shared.Api.Models;

namespace Zenlaria.App.Components.ServiceLock;

/// <summary>
/// Creates locks for resources. Acquire returns a lock object that the caller must dispose so the
/// lock is released.
/// </summary>
public class ServiceResourceLocker
{
    private readonly IServiceLockProvider serviceLockProvider;
    private readonly IJSRuntime jsruntime;

    public ServiceResourceLocker(
        IServiceLockProvider serviceLockProvider,
        IJSRuntime jsruntime)
    {
        this.serviceLockProvider = serviceLockProvider ?? throw new ArgumentNullException(nameof(serviceLockProvider));
        this.jsruntime = jsruntime ?? throw new ArgumentNullException(nameof(jsruntime));
    }

    /// <summary>
    /// Checks if the resource is locked or not at the moment, not affecting the current status
    /// </summary>
    /// <returns></returns>
    public async Task<Zenlaria.Shared.Api.Models.ServiceLock> Peek(ObjectMaster ResourceType, uint ResourceId)
    {
        return await serviceLockProvider.GetLockInfo(ResourceId, ResourceType);
    }

    public async Task<ServiceResourceLock> Acquire(ObjectMaster ResourceType, uint ResourceId)
    {
        // The returned object wraps whatever the provider gave back, so the lock may come back as
        // NotAcquired when someone else holds it.
        var serviceLock = await serviceLockProvider.Lock(ResourceId, ResourceType);
        return new ServiceResourceLock(this.jsruntime, serviceLockProvider, serviceLock, ResourceType, ResourceId);
    }

    /// <summary>
    /// The page-wide activity watcher (shared with the session extender), once the layout attached it.
    /// </summary>
    public ActivityWatcher? ActivityWatcher { get; private set; }

    public void AttachWatcher(ActivityWatcher activityWatcher)
    {
        ActivityWatcher = activityWatcher;
    }

}
