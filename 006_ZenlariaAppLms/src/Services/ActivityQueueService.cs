/*
 * Forwards queue assignment and paged queue reads to an injected activity queue provider, awaiting
 * each call. After a next-item assignment completes, it raises AssignedNext so listeners can
 * react. A null provider is rejected at construction.
 */
using System;
using System.Threading.Tasks;
using Zenlaria.App.Components.Models;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Components.Services;
using Zenlaria.Shared.Api.Models.ActivityQueue;
using Zenlaria.Lms.Api.Enumeration;

namespace Zenlaria.App.Lms.Services
{
    public class ActivityQueueService : IActivityQueueService
    {


            private readonly IActivityQueueProvider activityQueueProvider;

            /// <summary>
            /// Public event-handler field, raised only by AssignNext, with this service as sender
            /// and empty event args.
            /// </summary>
            public EventHandler AssignedNext;

            public ActivityQueueService(IActivityQueueProvider activityQueueProvider)
            {
                this.activityQueueProvider = activityQueueProvider ?? throw new ArgumentNullException(nameof(activityQueueProvider));
            }

            /// <summary>
            /// Passes all four arguments to the provider unchanged; the optional slot and user may
            /// be null.
            /// </summary>
            public async Task Assign(ActivityTopic topic, uint topicItemId, Guid? slotGuid, uint? userId)
            {
                await activityQueueProvider.Assign(topic, topicItemId, slotGuid, userId);
            }

            public async Task AssignNext()
            {
                await activityQueueProvider.AssignNext();

                // Runs only after the provider's call finishes without throwing, so a failed
                // assignment raises no event.
                if (AssignedNext != null)
                    AssignedNext(this, new EventArgs());
            }

            public async Task<ActivityQueueResponse> GetQueueItems(uint page, uint pageSize)
            {
                return await activityQueueProvider.GetQueueItems(page, pageSize);
            }
    }
}
