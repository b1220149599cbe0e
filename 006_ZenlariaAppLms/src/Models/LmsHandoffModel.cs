/*
 * Carries one user's identity, company, store, role, API token, email, return URL, full User
 * record and optional expiration together as a single plain object.
 */
using System;
using Zenlaria.Shared.Api.Models.User;

namespace Zenlaria.App.Lms.Models;

public class LmsHandoffModel
{
    public uint UserId { get; set; }
    public string Username { get; set; }
    public uint CompanyId { get; set; }
    public uint StoreId { get; set; }
    public uint RoleId { get; set; }
    public string ApiToken { get; set; }
    public string RoleName { get; set; }
    public string Email { get; set; }
    public string ReturnUrl { get; set; }
    public User User { get; set; }
    public DateTime? Expiration { get; set; }
}
