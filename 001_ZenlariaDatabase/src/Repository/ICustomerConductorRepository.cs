/*
 * Declares the links between business customers and their conductors, which can be read from
 * either side. Save and Delete take the company and the acting user and return an int.
 */
using System.Collections.Generic;
using Zenlaria.Database.Model;

namespace Zenlaria.Database.Repository
{
    public interface ICustomerConductorRepository
    {
        IEnumerable<CustomerConductor> GetConductorsByBusiness(uint companyId, uint businessId);
        IEnumerable<Customer> GetBusinessesForConductor(uint companyId, uint customerId);
        int Save(uint companyId, uint userId, CustomerConductor conductor);

        int Delete(uint companyId, uint userId, CustomerConductor conductor);
    }
}
