/*
 * Links applications to customers. It finds a customer id by company and application public key,
 * loads the ApplicationCustomer for an application asynchronously, and saves one asynchronously,
 * returning a uint.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;
using Zenlaria.Database.Model;

namespace Zenlaria.Database.Repository
{
    public interface IApplicationCustomerRepository
    {
        uint? GetCustomerIdByApplicationPublicKey(uint companyId, Guid applicationPublicKey);

        Task<ApplicationCustomer> GetByApplication(uint companyId, uint applicationId, CancellationToken cancellation = default(CancellationToken));

        Task<uint> Save(ApplicationCustomer applicationCustomer, CancellationToken cancellation = default(CancellationToken));
    }
}
