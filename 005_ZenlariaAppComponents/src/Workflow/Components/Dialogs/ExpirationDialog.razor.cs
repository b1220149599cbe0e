/*
 * Warns that a service resource lock is about to expire and lets the user extend it. A 500 ms
 * timer started on initialization compares the lock's remaining time with CountdownFromSeconds. It
 * toggles isInExpirationPeriod and the lock's mouse watching, and pushes each change through
 * Changed to re-render the component and its dialog. ContinueSession refreshes the lock and ends
 * the warning period, and Dispose detaches and releases the timer.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.ServiceLock;

namespace Zenlaria.App.Components.Workflow.Components.Dialogs;
public partial class ExpirationDialog : ComponentBase, IDisposable
{
    [Parameter] public ServiceResourceLock Lock { get; set; }

    [Parameter] public int CountdownFromSeconds { get; set; } = 30;

    [Inject] private Microsoft.Extensions.Localization.IStringLocalizer<Lang> ZenlariaLocalizer { get; set; }

    private TimeSpan ExpiresIn { get => (Lock is null) ? TimeSpan.Zero : Lock.ExpiresIn; }

    /// <summary>
    /// The "ss" format gives the two-digit seconds part of the remaining span, so 7 seconds left
    /// renders as "07".
    /// </summary>
    private string TimeInSeconds { get => ExpiresIn.ToString("ss"); }
    private string Title { get => ZenlariaLocalizer["workflow_automatic_lock"]; }
    private string ExpiresInPrompt { get => ZenlariaLocalizer["workflow_timer_expire_in"]; }
    private string TimerSecondsText { get => ZenlariaLocalizer["workflow_timer_seconds"]; }
    private string ContinueSessionText { get => ZenlariaLocalizer["workflow_timer_continue_session"]; }
    private string ContinueSessionButton { get => ZenlariaLocalizer["generic_continue_label"]; }


    bool isInExpirationPeriod = false;
    private System.Timers.Timer checkExpirationTimer;
    TelerikDialog dialog;

    public void Dispose()
    {
        Lock = null;

        if (checkExpirationTimer is null)
            return;
        
        // Detaching the handler first means later ticks no longer call into a component that is
        // being torn down.
        checkExpirationTimer.Elapsed -= CheckExpirationTimer_Elapsed;
        checkExpirationTimer.Stop();
        checkExpirationTimer.Dispose();
        checkExpirationTimer = null;
    }
    protected override void OnInitialized()
    {
        base.OnInitialized();
        
        checkExpirationTimer = new System.Timers.Timer(500);
        checkExpirationTimer.Elapsed += CheckExpirationTimer_Elapsed;
        checkExpirationTimer.Enabled = true;
    }

    private async Task ContinueSession()
    {
        if (Lock is null)
        {
            // The continue action has nothing to refresh without a lock, so it fails loudly
            // instead of silently doing nothing.
            throw new Exception("No lock is available to continue with");
        }

        isInExpirationPeriod = false;

        await Lock.Refresh();
        Lock.IsWatchingMouse = true;
        
        Changed();
    }

    private void CheckExpirationTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
    {
        if (Lock is null) 
        {
            // A lock removed during the countdown still closes the warning, but only once, so
            // ticks without a lock don't re-render repeatedly.
            if (isInExpirationPeriod)
            {
                isInExpirationPeriod = false;
                Changed();
            }
            return; 
        }

        // With the default of 30, an acquired lock that has 29.5 seconds left enters the period.
        // Every later tick inside it re-renders, so the countdown advances each half second. Mouse
        // watching stays off until the remaining time rises above the threshold again, for example
        // after a refresh.
        if (Lock.ExpiresIn.TotalSeconds <= CountdownFromSeconds && Lock.Status != ServiceResourceLockStatus.NotAcquired)
        {
            isInExpirationPeriod = true;
            Lock.IsWatchingMouse = false;
            Changed();
        }
        else if (isInExpirationPeriod)
        {
            isInExpirationPeriod = false;
            Lock.IsWatchingMouse = true;
            Changed();
        }
    }

    private void Changed()
    {
        // Elapsed fires on a thread-pool thread, so rendering is dispatched through InvokeAsync,
        // and the returned task is not awaited.
        _ = InvokeAsync(() =>
        {
            StateHasChanged();
            if (dialog is not null)
            {
                dialog.Refresh();
            }
        });
    }
}
