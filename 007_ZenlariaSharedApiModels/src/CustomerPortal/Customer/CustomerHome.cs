/*
 * Summarizes the portal home state: profile name, loan and document flags, client configuration,
 * preferred banking and ACH providers, and whether banking is configured.
 */
namespace Zenlaria.Shared.Api.Models.CustomerPortal.Customer;

public class CustomerHome
{
    public string? ProfileName { get; set; }
    public bool HasPendingLoans { get; set; }
    public bool HasBypassedOffer { get; set; }
    public bool ValidForLoans { get; set; }
    public ClientConfiguration? ClientConfiguration { get; set; }
    public bool HasDocumentRequests { get; set; }
    public string? PreferredBankingProvider { get; set; }
    public string? PreferredAchProvider { get; set; }
    public bool BankingProviderConfigured { get; set; }
}
