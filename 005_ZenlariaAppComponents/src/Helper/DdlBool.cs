/*
 * Holds a nullable bool Id together with a nullable Type string.
 */
namespace Zenlaria.App.Components.Helper;

public class DdlBool
{
    public bool? Id { get; set; }
    public string? Type { get; set; }
}
