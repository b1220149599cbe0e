using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using System;
using System.Threading.Tasks;

namespace Zenlaria.App.Components.ServiceLock;

/// <summary>
/// Watches one page element for mouse and keyboard activity through a JavaScript watcher object
/// (created by a page function such as "watchActivity"), so the session extender and the resource
/// locker can share what the user did.
/// </summary>
public class ActivityWatcher : IAsyncDisposable
{
    private readonly IJSRuntime jsRuntime;
    private IJSObjectReference? watcher;

    public ActivityWatcher(IJSRuntime jsRuntime)
    {
        this.jsRuntime = jsRuntime ?? throw new ArgumentNullException(nameof(jsRuntime));
    }

    public bool IsWatching => watcher != null;

    /// <summary>
    /// Starts watching the element with the given JavaScript function; a watcher already running
    /// is stopped first.
    /// </summary>
    public async Task AttachWatcher(ElementReference elementToWatch, string jsFunction)
    {
        await StopWatcher();
        watcher = await jsRuntime.InvokeAsync<IJSObjectReference>(jsFunction, elementToWatch);
    }

    /// <summary>
    /// Milliseconds since the last mouse or keyboard input; with no watcher attached the user counts
    /// as never active.
    /// </summary>
    public async Task<double> GetTimeSinceLastUpdateMS()
    {
        if (watcher == null)
            return double.MaxValue;

        return await watcher.InvokeAsync<double>("timeSinceLastUpdateMS");
    }

    public async ValueTask DisposeAsync()
    {
        await StopWatcher();
    }

    private async Task StopWatcher()
    {
        if (watcher == null)
            return;

        await watcher.InvokeVoidAsync("stop");
        await watcher.DisposeAsync();
        watcher = null;
    }
}
