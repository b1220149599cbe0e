/*
 * Shows a countdown dialog before a session ends and reports the user's choice through three
 * events. A parent calls StartTimer with the seconds left. A one-second System.Timers.Timer ticks
 * on a background thread, and each tick is passed to the component dispatcher to lower the count
 * and redraw. When the count reaches zero or either button is pressed, the matching event is
 * raised first, then the timer stops and the dialog hides.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using System;
using System.Timers;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.ResourceFiles;

namespace Zenlaria.App.Lms.Shared;

public class LogoutWarningDialog : ComponentBase, IDisposable
{
    [Inject]
    private IStringLocalizer<Lang> StringLocalizer { get; set; }
    /// <summary>
    /// Counts down by one per tick and is reset by each StartTimer call.
    /// </summary>
    private int RemainingSeconds { get; set; }
    public event EventHandler<EventArgs> OnLogout;
    public event EventHandler<EventArgs> OnContinueSession;
    public event EventHandler<EventArgs> OnTimedOut;

    private bool showExpirationDialog = false;
    private Telerik.Blazor.Components.TelerikDialog dialog;
    private System.Timers.Timer timer;

    /// <summary>
    /// Calling this while a countdown is running resets the count and keeps the same timer.
    /// Example: StartTimer(3) shows 3, then 2 and 1 on the next ticks; the third tick drops the
    /// count to 0, raises OnTimedOut and hides the dialog.
    /// </summary>
    public void StartTimer(int seconds)
    {
        if (seconds == 0) { TimerExpired(); return; } // Don't bother doing a warning dialog if there's nothing left to do.
        Console.WriteLine($"Starting Warning Timer with {seconds} seconds.");
        RemainingSeconds = seconds;
        if (timer == null)
        {
            timer = new System.Timers.Timer(1000);
            timer.Elapsed += TimerElapsed;
        }
        else
        {
            timer.Interval = 1000;
        }

        timer.Enabled = true;
        showExpirationDialog = true;
        StateHasChanged();
    }

    protected override void OnInitialized()
    {
        // Created disabled with System.Timers.Timer's default 100 ms interval. StartTimer sets one
        // second before enabling it, which is why its else branch resets Interval.
        timer = new System.Timers.Timer();
        timer.Elapsed += TimerElapsed;
    }

    /// <summary>
    /// Runs on a timer thread and passes the work to the component dispatcher, then redraws the count.
    /// </summary>
    private void TimerElapsed(object sender, ElapsedEventArgs e)
    {
        _ = InvokeAsync(() =>
        {
            // Because the count is lowered before the check, expiry happens on the tick that
            // reaches zero, not one tick later.
            RemainingSeconds--;

            if (RemainingSeconds <= 0)
            {
                Console.WriteLine("Warning Timer Expired");
                TimerExpired();
            }

            StateHasChanged();
            // Asks the captured TelerikDialog to re-render its own content so the new count
            // appears inside it.
            dialog.Refresh();
        });
    }

    /// <summary>
    /// The three closing paths share one order. Each raises its event synchronously, so handlers
    /// run before the timer is disabled, then disables the timer and hides the dialog. Button
    /// clicks come through EventCallback, which re-renders the component after the handler returns.
    /// </summary>
    private void TimerExpired()
    {
        if (OnTimedOut != null)
        {
            OnTimedOut(this, new EventArgs());
        }

        timer.Enabled = false;
        showExpirationDialog = false;
    }
    private void ContinueSession()
    {
        if (OnContinueSession != null)
        {
            OnContinueSession(this, new EventArgs());
        }

        timer.Enabled = false;
        showExpirationDialog = false;
    }
    private void ExitSession()
    {
        if (OnLogout != null)
        {
            OnLogout(this, new EventArgs());
        }

        timer.Enabled = false;
        showExpirationDialog = false;
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TelerikDialog>(0);
        builder.AddComponentParameter(1, "Title", StringLocalizer["omnia_logout_warning_title"].Value);
        builder.AddComponentParameter(2, "Width", "30rem");
        builder.AddComponentParameter(3, "Class", "edit-dialog");
        // With no close button, the dialog closes through the two buttons or the countdown.
        // VisibleChanged writes any visibility change from the dialog back into the field so the
        // next render agrees.
        builder.AddComponentParameter(4, "ShowCloseButton", false);
        builder.AddComponentParameter(5, "Visible", showExpirationDialog);
        builder.AddComponentParameter(6, "VisibleChanged", EventCallback.Factory.Create<bool>(this, value => { showExpirationDialog = value; }));
        builder.AddComponentParameter(7, "DialogContent", (RenderFragment)(contentBuilder =>
        {
            contentBuilder.OpenElement(8, "div");
            contentBuilder.AddAttribute(9, "style", "text-align: center; font-size: 1.25rem;");
            contentBuilder.AddContent(10, StringLocalizer["omnia_logout_warning_expires_in"].Value);
            contentBuilder.AddMarkupContent(11, "<br>");
            contentBuilder.OpenElement(12, "span");
            contentBuilder.AddAttribute(13, "style", "font-size: 3rem; font-weight: bold;");
            contentBuilder.AddContent(14, RemainingSeconds);
            contentBuilder.CloseElement();
            contentBuilder.AddMarkupContent(15, "<br>");
            contentBuilder.AddContent(16, StringLocalizer["generic_seconds"].Value);
            contentBuilder.AddMarkupContent(17, "<br><br>");
            contentBuilder.AddContent(18, StringLocalizer["omnia_logout_warning_message"].Value);
            contentBuilder.AddMarkupContent(19, "<br>");

            contentBuilder.OpenComponent<TelerikButton>(20);
            contentBuilder.AddComponentParameter(21, "Class", "btn btn-primary");
            contentBuilder.AddComponentParameter(22, "Size", "lg");
            contentBuilder.AddComponentParameter(23, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, ContinueSession));
            contentBuilder.AddComponentParameter(24, "ChildContent", (RenderFragment)(buttonBuilder =>
            {
                buttonBuilder.AddContent(25, StringLocalizer["omnia_logout_warnining_contine_text"].Value);
            }));
            contentBuilder.CloseComponent();

            contentBuilder.OpenComponent<TelerikButton>(26);
            contentBuilder.AddComponentParameter(27, "Class", "btn btn-cancel");
            contentBuilder.AddComponentParameter(28, "Size", "lg");
            contentBuilder.AddComponentParameter(29, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, ExitSession));
            contentBuilder.AddComponentParameter(30, "ChildContent", (RenderFragment)(buttonBuilder =>
            {
                buttonBuilder.AddContent(31, StringLocalizer["omnia_logout_warnining_logout_text"].Value);
            }));
            contentBuilder.CloseComponent();

            contentBuilder.CloseElement();
        }));
        // Keeps the dialog instance for TimerElapsed's Refresh call; the reference is null before
        // the first render.
        builder.AddComponentReferenceCapture(32, value => dialog = (TelerikDialog)value);
        builder.CloseComponent();
    }

    private bool disposedValue;

    /// <summary>
    /// disposedValue makes repeated calls do nothing, and the timer is released only on the
    /// disposing path.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (!disposedValue)
        {
            if (disposing)
            {
                if (timer != null)
                {
                    timer.Dispose();
                }
            }
            disposedValue = true;
        }
    }

    public void Dispose()
    {
        // Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
    }
}
