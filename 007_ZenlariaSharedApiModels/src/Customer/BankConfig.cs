/*
 * Reports whether a banking provider is configured and connected, with its signing items and the
 * preferred provider name.
 */
using Zenlaria.Shared.Api.Models.CustomerPortal.Customer;

namespace Zenlaria.Shared.Api.Models.Customer
{
    public class BankConfig
    {
        public bool BankingProviderConfigured { get; set; }
        public bool isConnected { get; set; }
        public IEnumerable<SigningItem> SigningItems { get; set; }
        public string PreferredBankingProvider { get; set; }

    }
}
