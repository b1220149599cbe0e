/*
 * Carries a processor's connection settings, provider and funding names, optional store
 * identifiers and an optional list of extra name-and-value settings.
 */
namespace Zenlaria.Shared.Api.Models.Company;

public class CreditCardProcessorSettingsResponse
{
    public string? ApiBaseUrl { get; set; }
    public string? AuthorizationToken { get; set; }
    public string? ProviderName { get; set; }
    public string? FundingName { get; set; }
    public string? Username { get; set; }
    public uint? StoreId { get; set; }
    public uint? StoreNumber { get; set; }
    public List<CreditCardProcessorExtensionSettingList>? SettingList { get; set; }
}
