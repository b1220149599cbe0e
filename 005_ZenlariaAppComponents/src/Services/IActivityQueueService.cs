using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Shared.Api.Models.ActivityQueue;

namespace Zenlaria.App.Components.Services
{
    /// <summary>
    /// Activity queue paging and assignment.
    /// </summary>
    public interface IActivityQueueService
    {
        /// <summary>
        /// The page number and page size are passed as uint values.
        /// </summary>
        Task<ActivityQueueResponse> GetQueueItems(uint page, uint pageSize);
        /// <summary>
        /// Assigns the next queue item to the current user.
        /// </summary>
        Task AssignNext();
        /// <summary>
        /// The slot Guid is optional, so null leaves the item without a slot. The user is the one the
        /// slot now holds; null unassigns it.
        /// </summary>
        Task Assign(ActivityTopic topic, uint topicItemId, Guid? slotGuid, uint? userId);
    }
}
