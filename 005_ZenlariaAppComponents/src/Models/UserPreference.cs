/*
 * Stores one named preference value for a given user and company.
 */
namespace Zenlaria.App.Components.Models;

public class UserPreference
{
    public uint UserId { get; set; }
    public uint CompanyId { get; set; }
    public string Name { get; set; }
    public string? Value { get; set; }
}
