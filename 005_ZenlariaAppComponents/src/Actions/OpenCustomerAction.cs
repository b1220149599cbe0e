using Microsoft.AspNetCore.Components;
using Zenlaria.Shared.Api.Models.Actions;

namespace Zenlaria.App.Components.Actions;

/// <summary>
/// Action class for opening a customer page.
/// </summary>
public class OpenCustomerAction : IAction<OpenCustomer>
{
    private readonly NavigationManager navigationManager;

    /// <summary>
    /// Initializes a new instance of the OpenCustomerAction class with the specified navigation manager.
    /// </summary>
    /// <param name="navigationManager">The navigation manager.</param>
    public OpenCustomerAction(NavigationManager navigationManager)
    {
        this.navigationManager = navigationManager ?? throw new ArgumentNullException(nameof(navigationManager)); ; ;
    }

    /// <summary>
    /// Invokes the action to open the customer page based on the action data.
    /// </summary>
    /// <param name="context">The action host context.</param>
    /// <param name="data">The action data containing information about the customer.</param>
    /// <returns>Task representing the asynchronous operation.</returns>
    public Task Invoke(ActionHostContext context, OpenCustomer data)
    {
        // Relative URL, resolved against the app base; for example customer 42 gives
        // customernew/42.
        var openCustomerUrl = $"customernew/{data.CustomerId}";
        this.navigationManager.NavigateTo(openCustomerUrl);

        return Task.CompletedTask;
    }
}
