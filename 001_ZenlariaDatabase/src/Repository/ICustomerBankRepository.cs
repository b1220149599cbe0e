using System.Collections.Generic;
using Zenlaria.Database.Model;

namespace Zenlaria.Database.Repository
{
    /// <summary>
    /// Customer bank accounts and their addresses.
    /// </summary>
    public interface ICustomerBankRepository
    {
        CustomerBank GetByMatchingValues(uint companyId, uint customerId, BankMatchingParameters parameters);
        CustomerBank Get(uint companyId, uint customerBankId);
        CustomerBank[] GetByCustomerId(uint companyId, uint customerId);
        /// <summary>
        /// Returns one primary bank, while GetPrimaryBanks returns all of them, so more than one
        /// may exist.
        /// </summary>
        CustomerBank GetPrimaryBank(uint companyId, uint customerId);
        List<CustomerBank> GetPrimaryBanks(uint companyId, uint customerId);
        uint Save(uint userId, CustomerBank bank, StoreListView storeview);
        List<CustomerBankDetail> GetDetailsByCustomerId(uint companyId, uint customerId);
        CustomerBankAddress GetAddress(uint companyId, uint customerId, uint bankId);
        uint SaveAddress(uint userId, CustomerBankAddress bankAddress);
        /// <summary>
        /// Saves bank and address together, where Save and SaveAddress save each part on its own.
        /// </summary>
        uint SaveBankCombined(uint userId, CustomerBank bank, CustomerBankAddress address, StoreListView storeView);
        /// <summary>
        /// Retrieves a collection Customer instances by bank parameter values.
        /// </summary>
        /// <param name="companyId">Id of the company.</param>
        /// <param name="routingNumber">Routing number of the bank, to use as search criteria.</param>
        /// <param name="accountNumber">Account number of the bank, to use as search criteria. </param>
        /// <param name="excludeCustomerId">A customer ID to exclude from the results, for example to exclude the current profile's customer.</param>
        /// <returns>A collection of customer results, or empty array.</returns>
        Customer[] GetCustomersWithMatchingBanks(uint companyId, string routingNumber, string accountNumber, uint excludeCustomerId);
        /// <summary>
        /// Method to save bank token
        /// </summary>
        uint SaveCustomerBankToken(uint userId, uint companyId, uint customerId, uint bankId, uint providerId, string bankToken);
    }
}
