namespace Zenlaria.Shared.Api.Models.Actions;

/// <summary>
/// Marks the arguments of an action; the app picks the action to run from the runtime type.
/// </summary>
public interface IActionData
{
}
