/*
 * Declares reads and saves of customer employer records, plus related pay data: the pay frequency,
 * the total pay and the last pay stub date. A record is found by id, by customer, by primary flag
 * or by matching values.
 */
using System.Collections.Generic;
using Zenlaria.Database.Model;

namespace Zenlaria.Database.Repository
{
    public interface ICustomerEmployerRepository
    {
        CustomerEmployer Get(uint companyId, uint customerEmployerId);

        CustomerEmployer GetPrimary(uint companyId, uint customerId);

        CustomerEmployer GetByMatchingValues(uint companyId, uint customerId, EmployerMatchingParameters parameters);

        /// <summary>
        /// Unlike GetPrimary, this also takes a previousPrimaryCustomerEmployerId.
        /// </summary>
        CustomerEmployer GetPrimaryEmployer(uint companyId, uint customerId, uint previousPrimaryCustomerEmployerId);

        /// <summary>
        /// activeOnly is optional and defaults to false.
        /// </summary>
        CustomerEmployer[] GetByCustomerId(uint companyId, uint customerId, bool activeOnly = false);

        uint Save(uint userId, CustomerEmployer customerEmployer, StoreListView storeView);
        CompanyPay GetPayFrequency(uint companyId, uint payFrequencyId);
        decimal GetTotalPay(uint companyId, uint customerId);
        List<CustomerEmployerDetail> GetCustomerEmployers(uint companyId, uint customerId);
        /// <summary>
        /// Takes only an employment id, with no company or customer id.
        /// </summary>
        List<CustomerEmployerDetail> EmployerDetail_WithPayFreqInfo(uint employmentId);
        bool UpdateLastPayStubDate(uint companyId, uint customerId, System.DateTime lastPayStubDate);
    }
}
