namespace Zenlaria.App.Components.Instrumentation;

/// <summary>
/// Interface for tracking user activity, events, and metadata.
/// </summary>
public interface ITracker
{
    /// <summary>
    /// Sets information about the user in the tracking context.
    /// </summary>
    /// <param name="userKind">Type of the user.</param>
    /// <param name="userName">Name of the user.</param>
    /// <param name="cancellationToken">Optional cancellation token to cancel the operation.</param>
    /// <returns>A task representing the asynchronous operation.</returns>
    Task SetUserInformation(string userKind, string userName, CancellationToken cancellationToken = default);
    
    /// <summary>
    /// Clears the previously set user information in the tracking context.
    /// </summary>
    /// <param name="cancellationToken">Optional cancellation token to cancel the operation.</param>
    /// <returns>A task representing the asynchronous operation.</returns>
    Task ClearUserInformation(CancellationToken cancellationToken = default);
    
    /// <summary>
    /// Records an event with associated event data in the tracking context.
    /// </summary>
    /// <typeparam name="TEventData">Type of the event data.</typeparam>
    /// <param name="eventName">Name of the event to record.</param>
    /// <param name="eventData">Data associated with the event.</param>
    /// <param name="cancellationToken">Optional cancellation token to cancel the operation.</param>
    /// <returns>A task representing the asynchronous operation.</returns>
    Task RecordEvent<TEventData>(string eventName, TEventData eventData, CancellationToken cancellationToken = default);
    
    /// <summary>
    /// Sets a metadata property with the specified key-value pair in the tracking context.
    /// </summary>
    /// <param name="key">Key of the metadata property.</param>
    /// <param name="value">Value of the metadata property.</param>
    /// <param name="cancellationToken">Optional cancellation token to cancel the operation.</param>
    /// <returns>A task representing the asynchronous operation.</returns>
    Task SetMeta(string key, string value, CancellationToken cancellationToken = default);
}
