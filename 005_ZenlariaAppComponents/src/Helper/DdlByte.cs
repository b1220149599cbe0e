/*
 * Holds a nullable byte Id together with a nullable Type string.
 */
namespace Zenlaria.App.Components.Helper;

public class DdlByte
{
    public byte? Id { get; set; }
    public string? Type { get; set; }
}
