/*
 * Wraps an optional list of states as returned in one result.
 */
namespace Zenlaria.App.Components.Models;

public class StateResult
{
    public List<StateModel>? Items { get; set; }
}
