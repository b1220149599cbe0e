using Microsoft.AspNetCore.SignalR.Client;
using Zenlaria.Lms.Api.OmniaSignaling.Interfaces;

namespace Zenlaria.App.Components.OmniaSignaling;

/// <summary>
/// SignalR connection to OS
/// </summary>
public class OmniaSignalingConnection : IAsyncDisposable
{
    /// <summary>
    /// This connection owns the hub connection and disposes it in DisposeAsync.
    /// </summary>
    private readonly HubConnection hubConnection;

    /// <summary>
    /// A list of listeners for SignalR events
    /// </summary>
    private readonly List<IAsyncDisposable> listeners;

    /// <summary>
    /// Creates a new instance of the <see cref="OmniaSignalingConnection"/> class
    /// </summary>
    /// <param name="hubConnection">
    /// A SignalR hub connection
    /// </param>
    public OmniaSignalingConnection(HubConnection hubConnection)
    {
        // A null hub connection fails fast here rather than on first use.
        this.hubConnection = hubConnection
            ?? throw new ArgumentNullException(nameof(hubConnection));

        listeners = new List<IAsyncDisposable>();
    }

    /// <summary>
    /// Starts the OS connection
    /// </summary>
    public async Task Start()
    {
        // Connect to the hub
        await hubConnection.StartAsync();
        
        // Call JoinGroup method on server
        await hubConnection
            .InvokeAsync("JoinGroup");
    }

    /// <summary>
    /// Listens for events of a specific type, and returns
    /// an <see cref="IAsyncDisposable"/> to dispose the listener.
    /// </summary>
    /// <param name="callback">
    /// The callback invoked for each received event.
    /// </param>
    /// <returns>
    /// An <see cref="IAsyncDisposable"/> to dispose the listener.
    /// </returns>
    public IAsyncDisposable Listen<TOmniaEvent>(Func<TOmniaEvent, Task> callback)
        where TOmniaEvent : IOmniaSignalingEvent
    {
        // Listeners are kept so DisposeAsync can unregister them. Disposing one through the
        // returned handle does not remove it from this list, and disposing it again is a no-op.
        var listener = new OmniaSignalingListener<TOmniaEvent>(hubConnection, callback);
        listeners.Add(listener);

        // Registration happens at once, so events received after this call reach the callback.
        // Whether the hub is started yet does not matter.
        listener.Start();

        return listener;
    }

    /// <summary>
    /// Disposes the listeners and the connection
    /// </summary>
    public async ValueTask DisposeAsync()
    {
        // Handlers are unregistered before the hub connection is disposed.
        foreach (var listener in listeners)
        {
            await listener.DisposeAsync();
        }

        await hubConnection.DisposeAsync();
    }
}
