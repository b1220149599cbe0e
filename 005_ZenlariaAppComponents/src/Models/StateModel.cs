/*
 * Describes one state by its id, abbreviation and name.
 */
namespace Zenlaria.App.Components.Models;

public class StateModel
{
    public uint StateId { get; set; }
    public string? Abbrev { get; set; }
    public string? State { get; set; }
}
