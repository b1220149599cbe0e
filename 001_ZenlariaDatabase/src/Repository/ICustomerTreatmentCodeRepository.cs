/*
 * Declares reads, saves and deletes of customer treatment codes. The writes take a nullable acting
 * user id, Save returns a uint and Delete reports a bool.
 */
using System.Collections.Generic;
using Zenlaria.Database.Model;

namespace Zenlaria.Database.Repository
{
    public interface ICustomerTreatmentCodeRepository
    {
        List<CustomerTreatmentCode> GetByCustomerId(uint companyId, uint customerId);
        uint Save(uint? userId, CustomerTreatmentCode customerTreatmentCode);
        bool Delete(uint? userId, CustomerTreatmentCode customerVehicle);
    }
}
