using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using System;
using System.Threading.Tasks;
using System.Timers;
using Zenlaria.App.Components.Providers;

namespace Zenlaria.App.Components.SessionExtender;

/// <summary>
/// Provides a GUI for watching the user's activity (mouse and keyboard) and extending their session if they are still using the application,
/// even if they are just viewing the screen, like watching a video or something.  This causes them to get logged out.
/// </summary>
public class SessionExtender : IAsyncDisposable
{
    /// <summary>
    /// Interval bounds in milliseconds for the activity check. The computed interval is clamped to
    /// this range.
    /// </summary>
    const int MinimumInterval = 10 * 1000;  // 10 seconds
    const int MaximumInterval = 300 * 1000; // 5 minutes

    private readonly IJSRuntime jsruntime;
    private readonly IUserProvider userProvider;
    private IJSObjectReference? activityWatcher;
    private System.Timers.Timer? timer;
    private System.Timers.Timer? warningTimer;
    private ElementReference elementToWatch;
    private TimeSpan activityRefreshTimespan = TimeSpan.FromMilliseconds(MinimumInterval);
    private DateTime tokenExpiration;

    /// <summary>
    /// The REST API needs to be extended
    /// </summary>
    public event EventHandler<EventArgs>? OnExtension;

    /// <summary>
    /// The session is about to expire because we learned when the token expires
    /// </summary>
    public event EventHandler<EventArgs>? OnWarning;

    /// <summary>
    /// Checks if mouse and keyboard events are being watched.
    /// </summary>
    public bool IsWatchingMouse { get; set; }

    /// <summary>
    /// Creates a new instance of the SessionExtender
    /// </summary>
    /// <param name="jsruntime"></param>
    /// <param name="userProvider"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public SessionExtender(
        IJSRuntime jsruntime,
        IUserProvider userProvider)
    {
        this.jsruntime = jsruntime ?? throw new ArgumentNullException(nameof(jsruntime));
        // This throws without a parameter name, unlike the jsruntime check above.
        this.userProvider = userProvider ?? throw new ArgumentNullException();
    }

    /// <summary>
    /// Setup UI component to use this with.  If you don't call this, then nothing will happen.
    /// </summary>
    /// <param name="elementToWatch">the element, such as the main div, that you want to watch for mouse activity</param>
    /// <param name="currentExpiration">The current date and time in the user's timezone that the session expires</param>
    public async Task Init(ElementReference elementToWatch, DateTime currentExpiration)
    {
        this.elementToWatch = elementToWatch;
        // The expiration is later compared with DateTime.UtcNow, so the value passed in must be
        // UTC for the timer math to be right.
        this.tokenExpiration = currentExpiration;

        // turn stuff off first
        await DisposeMouseWatcher();

        await CreateTimer();
    }

    /// <summary>
    /// The goods: extend the current session.
    /// </summary>
    /// <returns></returns>
    public async Task ExtendSession()
    {
        var newExpiration = await userProvider.ExtendSession();
        this.tokenExpiration = newExpiration;

        await CreateTimer();

        OnExtension?.Invoke(this, new());
    }

    /// <summary>
    /// Dispose any async resources, call this instance after your use.
    /// </summary>
    /// <returns></returns>
    public async ValueTask DisposeAsync()
    {
        this.DisposeTimer();
        this.warningTimer?.Dispose();
        this.warningTimer = null;
        await DisposeMouseWatcher();
    }

    private async Task CreateTimer()
    {
        DisposeTimer();
        await DisposeMouseWatcher();

        int intervalMs = 0;
        int warningTimerIntervalMs = 0;


        // When the token has already expired, both intervals stay zero, and no timer or watcher is
        // started.
        if (this.tokenExpiration > System.DateTime.UtcNow)
        {
            // session tokens do not have milliseconds, but adding just incase
            var diff = this.tokenExpiration.Subtract(System.DateTime.UtcNow);
            // The warning fires 30 seconds before expiry. For example, 20 minutes remaining gives
            // 1,170,000 ms.
            warningTimerIntervalMs = (int)(diff.TotalMilliseconds - 30000);

            if (diff.TotalMilliseconds > 0)
            {
                // This checks at about half the remaining time, less 10 seconds. For example, 20
                // minutes gives 590,000 ms, which is clamped to the 300,000 maximum.
                intervalMs = (int)(diff.TotalMilliseconds / 2 - 10000); // we should refresh the session at minimum 10 seconds before it expires.

                // need to force between a min and max
                if (intervalMs < MinimumInterval)
                {
                    intervalMs = MinimumInterval;
                }
                else if (intervalMs > MaximumInterval)
                {
                    intervalMs = MaximumInterval;
                }
            }

            // Keeps the activity check at least one second ahead of the warning, so an active user
            // is extended before being warned.
            if (intervalMs >= warningTimerIntervalMs && warningTimerIntervalMs > 1000)
            {
                intervalMs = warningTimerIntervalMs - 1000;
            }
        }


        // turn the timer on if we are in proper state
        if (intervalMs != 0)
        {
            this.activityRefreshTimespan = TimeSpan.FromMilliseconds(intervalMs);
            // The timer repeats on every interval until it is disposed, and the Elapsed handler
            // runs on a thread-pool thread.
            this.timer = new System.Timers.Timer(intervalMs);
            this.timer.Elapsed += Timer_Elapsed;
            this.timer.Enabled = true;

            // start watching for activity
            var watcher = await this.jsruntime.InvokeAsync<IJSObjectReference>("watchActivity", this.elementToWatch);
            this.activityWatcher = watcher;
            this.IsWatchingMouse = true;
        }

        if (warningTimerIntervalMs > 0)
        {
            if (warningTimer == null)
            {
                // The warning timer is reused across extensions instead of being recreated, and it
                // is not stopped by DisposeTimer.
                warningTimer = new(warningTimerIntervalMs);
                warningTimer.Elapsed += WarningTimerElapsed;
            }
            else
            {
                warningTimer.Interval = warningTimerIntervalMs;
            }
            warningTimer.Enabled = true;
        }
    }

    private void WarningTimerElapsed(object? sender, ElapsedEventArgs e)
    {
        OnWarning?.Invoke(this, new());
    }

    private async void Timer_Elapsed(object? sender, ElapsedEventArgs e)
    {
        try
        {
            if (this.IsWatchingMouse && this.activityWatcher != null)
            {
                var timeSinceMS = await this.activityWatcher.InvokeAsync<double>("timeSinceLastUpdateMS");
                // The session is only extended when input happened within the last interval. Time
                // spent idle for longer lets the session lapse.
                if (timeSinceMS < activityRefreshTimespan.TotalMilliseconds)
                {
                    await ExtendSession();
                }
            }
        }
        catch (Exception)
        {
            // a failed check or extension must not escape the timer thread
        }
    }

    private void DisposeTimer()
    {
        // stop
        if (timer is null)
        {
            return;
        }

        // cleanup timer
        if (this.timer != null)
        {
            this.timer.Elapsed -= Timer_Elapsed;
            this.timer.Stop();
            this.timer.Dispose();
            this.timer = null;
        }
    }

    /// <summary>
    /// Clears IsWatchingMouse only when a watcher existed, so the flag and the watcher reference
    /// change together.
    /// </summary>
    private async Task DisposeMouseWatcher()
    {
        // cleanup watcher
        if (this.activityWatcher != null)
        {
            await this.activityWatcher.InvokeVoidAsync("stop");
            await this.activityWatcher.DisposeAsync();
            this.activityWatcher = null;
            this.IsWatchingMouse = false;
        }
    }

}
