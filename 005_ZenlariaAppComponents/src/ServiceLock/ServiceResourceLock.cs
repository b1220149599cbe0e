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
/// Holds an edit lock on one resource. A 500 ms timer watches for status changes and, while the
/// user is active, renews the lock through the provider.
/// </summary>
public class ServiceResourceLock : IAsyncDisposable
{
    private readonly IJSRuntime jsruntime;
    private readonly IServiceLockProvider serviceLockProvider;
    private IJSObjectReference? activityWatcher;
    private System.Timers.Timer? timer;
    private ServiceResourceLockStatus? lastTimerStatus = null;
    private Zenlaria.Shared.Api.Models.ServiceLock? serviceLock;
    private bool isRefreshing;
    private DateTime lastRefresh = DateTime.MinValue;
    /// <summary>
    /// Even a user who stays active renews at most this often. A shorter remaining lifetime takes
    /// precedence.
    /// </summary>
    private static TimeSpan TimeBetweenAutomaticRefresh = TimeSpan.FromSeconds(20);
    /// <summary>
    /// Mouse or keyboard input older than this does not count as activity for renewal.
    /// </summary>
    private static TimeSpan acitivtyRefreshTimeout = TimeSpan.FromSeconds(10);

    public event EventHandler<EventArgs>? StatusChanged;

    public ObjectMaster ResourceType { get; private set; }
    public uint ResourceId { get; private set; }

    /// <summary>
    /// Checks if mouse and keyboard events are being watched.
    /// </summary>
    public bool IsWatchingMouse { get; set; }

    /// <summary>
    /// Determines how long until this lock expires.  If the lock is not acquired, this will be zero.
    /// </summary>
    public TimeSpan ExpiresIn
    {
        get
        {
            // Both an unacquired lock and a missing expiry read as zero, and Status treats zero as
            // expired.
            if (serviceLock is null || !serviceLock.LockAquired)
            {
                return TimeSpan.Zero;
            }
            if (serviceLock.Expires is null)
            {
                return TimeSpan.Zero;
            }

            var now = DateTime.UtcNow;
            if (now > serviceLock.Expires)
            {
                return TimeSpan.Zero;
            }
            else
            {
                return serviceLock.Expires.Value - DateTime.UtcNow;
            }
        }
    }

    /// <summary>
    /// Gets the current status of the lock.  Refreshing, acquired, expired, etc
    /// </summary>
    public ServiceResourceLockStatus Status
    {
        get
        {
            // Refreshing takes priority, so while a renewal is in flight, callers see Refreshing
            // whatever the old lock state was.
            if (isRefreshing)
            {
                return ServiceResourceLockStatus.Refreshing;
            }

            if (serviceLock is null || !serviceLock.LockAquired)
            {
                return ServiceResourceLockStatus.NotAcquired;
            }

            if (ExpiresIn == TimeSpan.Zero)
            {
                return ServiceResourceLockStatus.Expired;
            }

            return ServiceResourceLockStatus.Acquired;
        }
    }

    public ServiceResourceLock(IJSRuntime jsruntime, IServiceLockProvider serviceLockProvider, Zenlaria.Shared.Api.Models.ServiceLock initialLock, ObjectMaster resourceType, uint resourceId)
    {
        this.jsruntime = jsruntime ?? throw new ArgumentNullException(nameof(jsruntime));
        this.serviceLockProvider = serviceLockProvider ?? throw new ArgumentNullException(nameof(serviceLockProvider));
        this.serviceLock = initialLock;
        this.ResourceType = resourceType;
        this.ResourceId = resourceId;

        // The timer starts here, before any watcher exists, but renewal is skipped until
        // RefreshOnMouse sets IsWatchingMouse.
        this.timer = new System.Timers.Timer(500);
        this.timer.Elapsed += Timer_Elapsed;
        this.timer.Enabled = true;
    }

    /// <summary>
    /// Refreshes the lock expires date when the user moves the mouse in the given element
    /// </summary>
    public async Task RefreshOnMouse(ElementReference elementToWatch)
    {
        // turn stuff off first
        await MaybeDisposeMouseWatcher();

        // turn the timer on if we are in proper state
        // start watching for activity
        var watcher = await this.jsruntime.InvokeAsync<IJSObjectReference>("watchActivity", elementToWatch);
        this.activityWatcher = watcher;
        this.IsWatchingMouse = true;
    }


    /// <summary>
    /// Refreshes the lock to make sure we still have it.  Usually, this takes no time at all.
    /// </summary>
    public async Task Refresh()
    {
        var startStatus = Status;

        try
        {
            isRefreshing = true;

            var newLock = await serviceLockProvider.Lock(ResourceId, ResourceType);
            serviceLock = newLock;
        }
        catch (Exception)
        {
            // On failure the lock is dropped, so Status becomes NotAcquired, and the exception
            // still reaches the caller.
            serviceLock = null;
            throw;
        }
        finally
        {
            lastRefresh = DateTime.UtcNow;
            isRefreshing = false;
            // This raises the event if the refresh changed the status, for example from Acquired
            // to NotAcquired after a failure.
            MaybeRaiseStatusChanged(Status, startStatus);
        }
    }
    
    public async ValueTask DisposeAsync()
    {
        MaybeDisposeTimer();
        try
        {
            await MaybeDisposeMouseWatcher();
        }
        catch (JSDisconnectedException)
        {
            // The client connection is gone, so there is no watcher left to stop.
        }

        // The lock is only released while it is still held and unexpired. An expired or lost lock
        // is left alone.
        if (Status == ServiceResourceLockStatus.Acquired)
        {
            await serviceLockProvider.ReleaseLock(ResourceId, ResourceType);
        }
    }

    private void MaybeRaiseStatusChanged(ServiceResourceLockStatus? previous, ServiceResourceLockStatus? current)
    {
        if (StatusChanged is null)
        {
            return;
        }

        if (previous == current)
        {
            return;
        }

        StatusChanged?.Invoke(this, new());
    }

    private void MaybeDisposeTimer()
    {
        // stop
        if (timer is null)
        {
            return;
        }

        this.timer.Elapsed -= Timer_Elapsed;
        this.timer.Stop();
        this.timer.Dispose();
        this.timer = null;
    }

    private async Task MaybeDisposeMouseWatcher()
    {
        // cleanup watcher
        if (this.activityWatcher is null)
        {
            return;
        }

        await this.activityWatcher.InvokeVoidAsync("stop");
        await this.activityWatcher.DisposeAsync();
        this.activityWatcher = null;
    }

    /// <summary>
    /// This is async void on a timer thread, so an exception from Refresh or the JS call is
    /// caught here.
    /// </summary>
    private async void Timer_Elapsed(object? sender, ElapsedEventArgs e)
    {
        var currentStatus = Status;
        var previousStatus = this.lastTimerStatus;
        // The last status is recorded before any refresh, so a change made by Refresh is reported
        // here as well as inside Refresh.
        this.lastTimerStatus = this.Status;

        var watcher = this.activityWatcher;
        if (this.IsWatchingMouse && watcher is not null && currentStatus == ServiceResourceLockStatus.Acquired)
        {
            var sinceRefresh = DateTime.UtcNow - lastRefresh;

            // honestly, we can use whichever value is less, since at some point, we need to refresh even if they are continuing to stare at the mouse
            var minWaitMs = Math.Min(this.ExpiresIn.TotalMilliseconds, TimeBetweenAutomaticRefresh.TotalMilliseconds);

            if (sinceRefresh.TotalMilliseconds > minWaitMs)
            {
                try
                {
                    var timeSinceMouse = await watcher.InvokeAsync<double>("timeSinceLastUpdateMS");
                    if (acitivtyRefreshTimeout.TotalMilliseconds > timeSinceMouse)
                    {
                        await Refresh();
                    }
                }
                catch (Exception)
                {
                    // A failed Refresh has already dropped the lock and raised StatusChanged; a
                    // failed JS call leaves the lock as it is until the next tick.
                }
            }
        }

        MaybeRaiseStatusChanged(currentStatus, previousStatus);
    }
}
