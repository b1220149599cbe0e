/*
 * Holds a nullable decimal Id together with a nullable Type string.
 */
namespace Zenlaria.App.Components.Helper;

public class DdlDecimal
{
    public decimal? Id { get; set; }
    public string? Type { get; set; }
}
