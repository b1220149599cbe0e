/*
 * Holds user search criteria, all optional, plus a nullable flag recording whether a customer was
 * found.
 */
namespace Zenlaria.App.Components.Models;

public class UserSearchModel
{
    public string? FirstName { get; set; }
    public string? LastName { get; set; }
    public DateOnly? BirthDate { get; set; }
    public string? PhoneNumber { get; set; }
    public string? IdNumber { get; set; }
    public bool? CustFound { get; set; }
}
