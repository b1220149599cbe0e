/*
 * Holds customer lookup criteria by name, birth date, phone or ID number; every field is optional.
 */
namespace Zenlaria.App.Components.Models;

public class CustomerSearchRequest
{
    public string? FirstName { get; set; }
    public string? LastName { get; set; }
    public DateOnly? BirthDate { get; set; }
    public string? PhoneNumber { get; set; }
    public string? IdNumber { get; set; }
}
