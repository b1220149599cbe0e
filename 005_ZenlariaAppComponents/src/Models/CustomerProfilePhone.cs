/*
 * Describes one customer phone: its number and type, whether it is the primary one, and its
 * do-not-call and do-not-text flags.
 */
namespace Zenlaria.App.Components.Models;

public class CustomerProfilePhone
{
    public uint Id { get; set; }

    public string? Number { get; set; }

    public string? Type { get; set; }
    public bool IsPrimary { get; set; }
    public bool IsDoNotCall { get; set; }
    public bool IsDoNotText { get; set; }
}
