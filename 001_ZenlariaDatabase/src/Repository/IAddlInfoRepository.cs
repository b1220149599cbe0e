/*
 * Reads a customer's additional info per company as AddlInfoDetail lists or AddlInfo arrays.
 * Saves, returning a uint, or deletes AddlInfo for a customer with the acting user id.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Zenlaria.Database.Model;

namespace Zenlaria.Database.Repository
{
    public interface IAddlInfoRepository
    {
        List<AddlInfoDetail> GetDetailsByCustomerId(uint companyId, uint customerId);

        AddlInfo[] GetByCustomerId(uint companyId, uint customerId);

        uint Save(uint customerId, uint userId, AddlInfo addlInfo, bool isExtended);
        bool Delete(uint customerId, uint userId, AddlInfo addlInfo);
    }
}
