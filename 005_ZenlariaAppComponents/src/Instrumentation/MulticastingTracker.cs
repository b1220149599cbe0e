/*
 * Fans each tracking call out to every tracker it was given: each public method wraps the same
 * call in a lambda, EachTrackerYield starts it on each tracker as the sequence is enumerated, and
 * EachTracker awaits them all together. The tracker sequence is held as given and enumerated again
 * on each call.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Zenlaria.App.Components.Instrumentation
{
    /// <summary>
    /// Writing to multiple underlying instrumentation providers that implement <see cref="ITracker"/> interface.
    /// </summary>
    public class MulticastingTracker : ITracker
    {
        private readonly IEnumerable<ITracker> trackers;

        public MulticastingTracker(IEnumerable<ITracker> trackers)
        {
            // A null sequence becomes empty, so every method then finishes without calling
            // anything.
            this.trackers = trackers ?? Array.Empty<ITracker>();
        }

        public async Task RecordEvent<TEventData>(string eventName, TEventData eventData, CancellationToken cancellationToken)
        {
            await EachTracker(tracker => tracker.RecordEvent(eventName, eventData, cancellationToken));
        }

        public async Task SetMeta(string key, string value, CancellationToken cancellationToken)
        {
            await EachTracker(tracker => tracker.SetMeta(key, value, cancellationToken));
        }

        public async Task SetUserInformation(string userKind, string userName, CancellationToken cancellationToken)
        {
            await EachTracker(tracker => tracker.SetUserInformation(userKind, userName, cancellationToken));
        }

        public async Task ClearUserInformation(CancellationToken cancellationToken = default)
        {
            await EachTracker(tracker => tracker.ClearUserInformation(cancellationToken));
        }

        private async Task EachTracker(Func<ITracker, Task> action)
        {
            // Task.WhenAll enumerates the lazy sequence first, so every tracker's call starts
            // before any is awaited; if any task faults, the await rethrows one of its exceptions
            // once all have finished.
            await Task.WhenAll(EachTrackerYield(action));
        }

        private IEnumerable<Task> EachTrackerYield(Func<ITracker, Task> action)
        {
            foreach (ITracker tracker in trackers)
            {
                Task task = action(tracker);
                yield return task;
            }
        }
    }
}
