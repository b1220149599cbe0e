/*
 * A company's security question by id, with its text and a Spanish version.
 */
namespace Zenlaria.Shared.Api.Models.CustomerPortal.Company;

public class CompanySecurityQuestion
{
    public uint Id { get; set; }
    public uint CompanyId { get; set; }
    public string? Question { get; set; }
    public string? SpanishQuestion { get; set; }
}
