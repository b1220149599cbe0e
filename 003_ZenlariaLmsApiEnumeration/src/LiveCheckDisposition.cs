namespace Zenlaria.Lms.Api.Enumeration;

/// <summary>
/// Disposition Status for an item in the live check queue of the Corporate App.
/// </summary>
public enum LiveCheckDisposition
{
    /// <summary>
    /// Not applicable.
    /// </summary>
    NotApplicable = 0,
    
    /// <summary>
    /// The customer has been contacted regarding the live check queue item.
    /// </summary>
    CustomerContacted = 1,
    
    /// <summary>
    /// The customer was contacted, stated that they will not do a live check, and was removed from the queue.
    /// </summary>
    CustomerDeclinedRemovedFromLiveCheckQueue = 2
}
