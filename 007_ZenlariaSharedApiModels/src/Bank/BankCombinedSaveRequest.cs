/*
 * Carries a bank detail and its address, both of which object initializers must set, plus a
 * ForceSave flag that defaults to false.
 */
using Zenlaria.Shared.Api.Models.Customer;

namespace Zenlaria.Shared.Api.Models.Bank
{
    public class BankCombinedSaveRequest
    {
        public required CustomerBankDetail Bank { get; set; }
        public required CustomerBankAddress Address { get; set; }
        public bool ForceSave { get; set; } = false;
    }
}
