/*
 * Declares reads and saves of customer addresses, mixing synchronous calls with Task-based ones.
 * An address can be found by id, by customer, by primary flag or by matching field values. Save
 * takes the acting user id and returns a uint.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Zenlaria.Database.Model;

namespace Zenlaria.Database.Repository
{
    public interface ICustomerAddressRepository
    {
        CustomerAddress GetByMatchingValues(uint companyId, uint customerId, AddressMatchingParameters parameters);
        CustomerAddress Get(uint companyId, uint customerAddressId);
        CustomerAddress[] GetPrimaryAddresses(uint companyId, uint customerId);
        CustomerAddress[] GetByCustomerId(uint companyId, uint customerId);
        List<CustomerAddressDetail> GetDetailsByCustomerId(uint companyId, uint customerId);
        uint Save(uint userId, CustomerAddress customerAddress);
        List<CustomerAddressDetail> GetMatchingAddresses(uint companyId, CustomerAddress customerAddress);
        /// <summary>
        /// Takes only a customer id and the includeIsBad flag, with no company id, unlike the other
        /// lookups here.
        /// </summary>
        Task<List<CustomerAddress>> GetAddressesByCustomerIdAsync(uint customerId, bool includeIsBad);
        Task<List<CustomerAddressDModel>> GetAddressModel(uint companyId, uint customerId, bool includeIsBad);
        /// <summary>
        /// The cancellation token is optional and defaults to none.
        /// </summary>
        Task<CustomerAddress> GetPrimaryAddress(uint companyId, uint customerId,
            System.Threading.CancellationToken cancellationToken = default);

    }
}
