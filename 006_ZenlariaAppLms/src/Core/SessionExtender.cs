/*
 * Keeps a login alive while the user is active, using two timers scheduled from the current token
 * expiry. The refresh timer fires at about half the remaining time less ten seconds, clamped to
 * ten seconds through five minutes and pulled to one second before the warning. It extends the
 * session only when ActivityWatcher reports activity within the last interval. The warning timer
 * fires 35 seconds before expiry and raises OnWarning unless browser storage holds a newer token.
 * Before calling the server, SessionContext is asked for a newer stored token, and if one exists
 * its expiry is adopted instead. Init starts the scheduling, and each extension rebuilds the
 * timers from the new expiry.
 */
using System;
using System.Threading.Tasks;
using System.Timers;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Components.ServiceLock;

namespace Zenlaria.App.Lms.Core
{
    public class SessionExtender: IDisposable
    {
        private const int MinimumInterval = 10000; //10 seconds
        private const int MaximumInterval = 300000; //5 minutes

        private const int WarningTimeInMS = 35000; //35 seconds

        private readonly IUserProvider userProvider;
        private ActivityWatcher activityWatcher;
        private SessionContext sessionContext;
        private System.Timers.Timer timer;
        private System.Timers.Timer warningTimer;
        /// <summary>
        /// Mirrors the current refresh interval. Timer_Elapsed extends the session only if the last
        /// activity is more recent than this span.
        /// </summary>
        private TimeSpan activityRefreshTimespan = TimeSpan.FromMilliseconds(MinimumInterval);
        /// <summary>
        /// The UTC expiry that the timers are computed from, set by Init, ExtendSession and
        /// CheckForNewAuthToken.
        /// </summary>
        private DateTime tokenExpiration;

        /// <summary>
        /// Fires whenever the maintain activity process has completed elongating the session.
        /// </summary>
        public event EventHandler<EventArgs> OnSessionHasExtended;
        public event EventHandler<EventArgs> OnWarning;

        public SessionExtender(IUserProvider userProvider, SessionContext sessionContext)
        {
            this.userProvider = userProvider ?? throw new ArgumentNullException();
            this.sessionContext = sessionContext ?? throw new ArgumentNullException();
        }

        /// <summary>
        /// Nothing is scheduled until this runs. With a null watcher the refresh timer still fires
        /// but never extends.
        /// </summary>
        public void Init(DateTime currentExpiration, ActivityWatcher activityWatcher)
        {
            this.activityWatcher = activityWatcher;
            tokenExpiration = currentExpiration;
            CreateTimer();
        }

        /// <summary>
        /// Prefers a newer token from browser storage over a server call. Both paths end by
        /// rebuilding the timers from the adopted expiry and raising OnSessionHasExtended.
        /// </summary>
        public async Task ExtendSession()
        {
            if (!await CheckForNewAuthToken())
            {
                // A default CancellationToken can never be cancelled, so this call completes or
                // throws, and Timer_Elapsed swallows a throw.
                var result = await userProvider.ExtendSession(new System.Threading.CancellationToken());
                tokenExpiration = result;
                Console.WriteLine($"Extending session: New expiration: {tokenExpiration}");
            }
            else
            {
                tokenExpiration = sessionContext.AuthenticationExpiration;
                Console.WriteLine($"External session extension: New expiration: {tokenExpiration}");
            }

            CreateTimer();

            OnSessionHasExtended?.Invoke(this, new EventArgs());
        }

        public async Task<bool> CheckForNewAuthToken()
        {
            var result = await sessionContext.TryRefreshSession();
            if (result)
            {
                tokenExpiration = sessionContext.AuthenticationExpiration;               
                CreateTimer();
            }
            return result; 
        }

        /// <summary>
        /// Example: with 10 minutes left, warningMS is 565000 and intervalMS is 300000 - 10000 =
        /// 290000. With 60 s left, these are 25000 and 20000. With 40 s left, warningMS is 5000 and
        /// intervalMS is 10000, so the refresh moves to 4000 ms.
        /// </summary>
        private void CreateTimer()
        {
            DisposeTimer();

            // Stays zero when the token has already expired, which creates no refresh timer.
            int intervalMS = 0;
            int warningMS = 0;
            if (tokenExpiration > System.DateTime.UtcNow)
            {
                TimeSpan loginTimespanRemaining = tokenExpiration.Subtract(System.DateTime.UtcNow);
                warningMS = (int)loginTimespanRemaining.TotalMilliseconds - WarningTimeInMS;

                if (loginTimespanRemaining.TotalMilliseconds > 0)
                {
                    intervalMS = (int)(loginTimespanRemaining.TotalMilliseconds / 2) - MinimumInterval;

                    if (intervalMS < MinimumInterval)
                        intervalMS = MinimumInterval;
                    else if (intervalMS > MaximumInterval)
                        intervalMS = MaximumInterval;
                }

                //check whether the warning time occurs before the refresh would have fired.
                //if it does, then we don't want to refresh the login connection - but instead show the warning.
                if (intervalMS >= warningMS && warningMS > 1000)
                {
                    intervalMS = warningMS - 1000; //make the interval a second before the warning
                }
            }

            if (intervalMS != 0)
            {
                activityRefreshTimespan = TimeSpan.FromMilliseconds(intervalMS);
                // AutoReset keeps its default, so the timer repeats at this interval until the
                // next CreateTimer replaces it.
                timer = new System.Timers.Timer(intervalMS);
                timer.Elapsed += Timer_Elapsed;
                timer.Enabled = true;
            }

            // A negative warningMS means less than 35 s left: no warning timer then.
            if (warningMS > 0)
            {
                // DisposeTimer leaves the warning timer alone, so it is reused and only its
                // interval changes.
                if (warningTimer == null)
                {
                    warningTimer = new System.Timers.Timer(warningMS);
                    warningTimer.Elapsed += WarningTimerElapsed;
                }
                else
                    warningTimer.Interval = warningMS;

                warningTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Checks browser storage again before warning. A newer token raises OnSessionHasExtended
        /// without changing tokenExpiration or the timers.
        /// </summary>
        private async void WarningTimerElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            System.Console.WriteLine("30 Warning Timer Elapsed.");
            var result = await sessionContext.TryRefreshSession();
            if (result)
            {
                System.Console.WriteLine("New Auth Token Found.");
                OnSessionHasExtended?.Invoke(this, new EventArgs());
            }
            else
                OnWarning?.Invoke(this, new EventArgs());

        }

        /// <summary>
        /// An idle user lets the token run out while this keeps firing. Example: with a 290000 ms
        /// interval, activity 100000 ms ago triggers an extension, but activity 300000 ms ago does
        /// not.
        /// </summary>
        private async void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (activityWatcher != null)
                {
                    //Check to see if anything hapenned since the activity was last checked
                    var result = await activityWatcher.GetTimeSinceLastUpdateMS();
                    if (result < this.activityRefreshTimespan.TotalMilliseconds)
                        await ExtendSession();
                }
            }
            catch (Exception)
            {
                // a failed check or extension must not escape the timer thread
            }
        }

        /// <summary>
        /// Removes only the refresh timer, detaching the handler before Stop and Dispose.
        /// </summary>
        private void DisposeTimer()
        {
            if (timer == null)
                return;

            if (timer != null)
            {
                timer.Elapsed -= Timer_Elapsed;
                timer.Stop();
                timer.Dispose();
                timer = null;
            }
        }

        /// <summary>
        /// Also releases the warning timer, which DisposeTimer leaves alone.
        /// </summary>
        public void Dispose()
        {
            DisposeTimer();
            warningTimer?.Dispose();
            warningTimer = null;
        }
    }
}
