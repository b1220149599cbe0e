using Microsoft.Extensions.DependencyInjection;
using Zenlaria.Shared.Api.Models.Actions;

namespace Zenlaria.App.Components.Actions;

/// <summary>
/// Extension class for registering actions and related services with dependency injection.
/// </summary>
public static class ActionsRegister
{
    /// <summary>
    /// Registers actions and related services using the provided IServiceCollection.
    /// </summary>
    /// <param name="services">The IServiceCollection to register services with.</param>
    public static void AddActions(this IServiceCollection services)
    {
        // Every action is scoped, so each one shares the scope's navigation manager and JS
        // runtime.
        services.AddScoped<ActionInvoker>();
        // Each new IActionData type needs its own IAction registration here, or invoking it throws
        // at run time.
        services.AddScoped<IAction<OpenWorkflow>, OpenWorkflowAction>();
        services.AddScoped<IAction<OpenCustomer>, OpenCustomerAction>();
        services.AddScoped<IAction<OpenCustomerCallLog>, OpenCustomerCallLogAction>();
        services.AddScoped<IAction<CreateWorkflow>, CreateWorkflowAction>();
    }
}
