/*
 * Groups a company's customer configuration entries with its logo and support contacts;
 * Configurations may be null rather than empty.
 */
namespace Zenlaria.Shared.Api.Models.Configuration;

public class ClientConfigurationModel
{
    public uint CompanyId { get; set; }
    public IEnumerable<CustomerConfigurationModel>? Configurations { get; set; }
    public string? InfoFooterState { get; set; }
    public string? LogoUrl { get; set; }
    public string? SupportNumber { get; set; }
    public string? SupportUrl { get; set; }
    public string? SupportEmail { get; set; }
}
