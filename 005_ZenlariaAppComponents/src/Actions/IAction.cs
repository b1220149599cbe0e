using Zenlaria.Shared.Api.Models.Actions;

namespace Zenlaria.App.Components.Actions;

/// <summary>
/// Interface for defining an action that can be invoked within a context and using addition action data.
/// </summary>
/// <typeparam name="TAction">Type of the action that should implement IActionData interface.</typeparam>
public interface IAction<TAction>
    where TAction : IActionData
{
    /// <summary>
    /// Invokes the action within the specified context using provided action data.
    /// </summary>
    /// <param name="context">The action host context.</param>
    /// <param name="data">The data associated with the action.</param>
    /// <returns>Task representing the asynchronous operation.</returns>
    Task Invoke(ActionHostContext context, TAction data);
}
