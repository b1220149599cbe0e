using Microsoft.JSInterop;
using Zenlaria.App.Components.Providers;
using Zenlaria.Shared.Api.Models.Actions;

namespace Zenlaria.App.Components.Actions;

/// <summary>
/// Action class for opening a customer call log.
/// </summary>
public class OpenCustomerCallLogAction : IAction<OpenCustomerCallLog>
{
    private readonly IJSRuntime jsruntime;
    private readonly ISystemProvider systemProvider;

    /// <summary>
    /// Initializes a new instance of the OpenCustomerCallLogAction class with the specified JavaScript runtime and system provider.
    /// </summary>
    /// <param name="jsruntime">The JavaScript runtime.</param>
    /// <param name="systemProvider">The system provider.</param>
    public OpenCustomerCallLogAction(IJSRuntime jsruntime, ISystemProvider systemProvider)
    {
        this.jsruntime = jsruntime ?? throw new ArgumentNullException(nameof(jsruntime)); 
        this.systemProvider = systemProvider ?? throw new ArgumentNullException(nameof(systemProvider)); 
    }

    /// <summary>
    /// Invokes the action to open a customer call log based on the specified data.
    /// </summary>
    /// <param name="context">The action host context.</param>
    /// <param name="data">The data containing information about the customer call.</param>
    /// <returns>Task representing the asynchronous operation.</returns>
    public async Task Invoke(ActionHostContext context, OpenCustomerCallLog data)
    {
        // The call log page is served by the system provider's old LMS URL, not by this app.
        var lmsUrl = this.systemProvider.GetOldLmsUrl();
        var callLogUrl = $"{lmsUrl}/customer/actionhost.aspx?ha=call-customer&cid={data.CustomerId}&pid={data.CustomerPhoneId}";
        // Window name per customer, so a second call for the same customer reuses that window,
        // while a different customer opens another.
        var callLogId = $"Call-{data.CustomerId}";
        var callLogProperties = "width=770,height=725";

        // Opens a browser popup through JS interop; these features give a 770 by 725 window.
        await jsruntime.InvokeVoidAsync("window.open", callLogUrl, callLogId, callLogProperties);
    }
}
