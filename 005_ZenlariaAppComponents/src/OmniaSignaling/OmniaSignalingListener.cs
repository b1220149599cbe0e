/*
 * Registers one callback for hub messages whose method name matches the event type, and holds the
 * returned subscription so it can be removed later. Start must be called before any event reaches
 * the callback. A second DisposeAsync call does nothing because the handle is cleared on the
 * first.
 */
using Zenlaria.Lms.Api.OmniaSignaling.Interfaces;
using Microsoft.AspNetCore.SignalR.Client;

namespace Zenlaria.App.Components.OmniaSignaling;

/// <summary>
/// Listens for OS signals of a certain type
/// </summary>
public class OmniaSignalingListener<TOmniaEvent> : IAsyncDisposable
    where TOmniaEvent : IOmniaSignalingEvent
{
    private readonly HubConnection hubConnection;
    private readonly Func<TOmniaEvent, Task> callback;

    private IDisposable? listener;

    public OmniaSignalingListener(HubConnection hubConnection, Func<TOmniaEvent, Task> callback)
    {
        this.hubConnection = hubConnection
            ?? throw new ArgumentNullException(nameof(hubConnection));
        this.callback = callback
            ?? throw new ArgumentNullException(nameof(callback));
    }

    /// <summary>
    /// Starts the listener
    /// </summary>
    public void Start()
    {
        // Only the simple type name is used, without its namespace, so the server must send the
        // event under exactly that method name.
        var eventName = typeof(TOmniaEvent).Name;

        listener = hubConnection.On(eventName, (TOmniaEvent ev) => Receive(ev));
    }

    public ValueTask DisposeAsync()
    {
        if (listener is not null)
        {
            listener.Dispose();
            listener = null;
        }

        GC.SuppressFinalize(this);

        return ValueTask.CompletedTask;
    }

    private async Task Receive(TOmniaEvent ev)
    {
        await callback(ev);
    }
}
