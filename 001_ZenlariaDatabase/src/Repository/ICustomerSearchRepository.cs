using System.Collections.Generic;
using Zenlaria.Shared.Api.Models.Customer;

namespace Zenlaria.Database.Repository
{
    // Inside the namespace, so the table models win over the API models of the same name.
    using Zenlaria.Database.Model;
    /// <summary>
    /// Customer search within the caller's hierarchy scope.
    /// </summary>
    public interface ICustomerSearchRepository
    {
        List<CustomerFuzzySearch> FuzzySearch(uint companyId, string query, uint zoneId, uint divisionId, uint regionId,
            uint districtId, uint? corporationId, uint storeId);

        /// <summary>
        /// Search returns one page of results, while SearchCount returns the total for the same
        /// criteria.
        /// </summary>
        List<CustomerFuzzySearch> Search(uint companyId, CustomerSearchCriteria criteria, uint zoneId,
            uint divisionId, uint regionId, uint districtId, uint? corporationId, uint storeId);

        /// <summary>
        /// Both calls must receive the same criteria and scope for the count to match the results.
        /// </summary>
        int SearchCount(uint companyId, CustomerSearchCriteria criteria, uint zoneId,
            uint divisionId, uint regionId, uint districtId, uint? corporationId, uint storeId);
    }
}
