/*
 * Declares reads, saves and deletes of customer identification records. Save and Delete take the
 * acting user id and no company id, while the lookups are scoped by company.
 */
using Zenlaria.Database.Model;

namespace Zenlaria.Database.Repository
{
    public interface ICustomerIdentificationRepository
    {
        CustomerIdentification Get(uint companyId, uint customerIdentificationId);

        CustomerIdentification GetByMatchingValues(uint companyId, uint customerId, IdentificationMatchingParameters parameters);

        CustomerIdentification[] GetByCustomerId(uint companyId, uint customerId);

        uint Save(uint userId, CustomerIdentification customerIdentification);

        int Delete(uint userId, CustomerIdentification id);
    }
}
