using Microsoft.AspNetCore.Components;

namespace Zenlaria.App.Components.Actions;

/// <summary>
/// Context class for an action host that manages render fragments.
/// </summary>
public class ActionHostContext
{
    private List<RenderFragment> fragments = new List<RenderFragment>();

    /// <summary>
    /// Adds a render fragment to the collection.
    /// </summary>
    /// <param name="fragment">The render fragment to be added.</param>
    public void AddRenderFragment(RenderFragment fragment)
    {
        fragments.Add(fragment);
    }

    /// <summary>
    /// Retrieves all render fragments.
    /// </summary>
    /// <returns>An enumerable collection of render fragments.</returns>
    public IEnumerable<RenderFragment> GetFragments()
    {
        // Returns a copy, so adding fragments while rendering does not break the enumeration.
        return fragments.ToArray();
    }
}
