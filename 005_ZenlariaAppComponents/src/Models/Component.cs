/*
 * Describes one component by a type name and an optional dictionary of named parameter values.
 */
using System.Collections.Generic;

namespace Zenlaria.App.Components.Models;

public class Component
{
    public string? Type { get; set; }

    public IDictionary<string, object>? Parameters { get; set; }
}
