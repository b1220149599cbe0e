/*
 * Holds the components placed in one column, as a list.
 */
using System.Collections.Generic;

namespace Zenlaria.App.Components.Models;

public class Column
{
    public List<Component> Components { get; set; }
}
