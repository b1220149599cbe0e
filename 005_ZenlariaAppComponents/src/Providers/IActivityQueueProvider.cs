using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Shared.Api.Models.ActivityQueue;

namespace Zenlaria.App.Components.Providers;

/// <summary>
/// Provides methods for interacting with the activity queue.
/// </summary>
public interface IActivityQueueProvider
{
    /// <summary>
    /// Assigns an activity to a user.
    /// </summary>
    /// <param name="topic">The activity topic.</param>
    /// <param name="topicItemId">The ID of the topic item.</param>
    /// <param name="slotGuid">The Guid of the slot to assign the activity.</param>
    Task Assign(ActivityTopic topic, uint topicItemId, Guid? slotGuid, uint? userId);

    /// <summary>
    /// Assigns the next activity to the current user.
    /// </summary>
    /// <returns>Task.</returns>
    Task AssignNext();

    /// <summary>
    /// Gets the activity queue items.
    /// </summary>
    /// <param name="page">The page of items to get.</param>
    /// <param name="pageSize">The amount of items to return per page.</param>
    /// <returns>The response containing the queue items.</returns>
    Task<ActivityQueueResponse> GetQueueItems(uint page, uint pageSize);
}
