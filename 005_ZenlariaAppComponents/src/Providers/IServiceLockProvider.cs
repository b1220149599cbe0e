using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Shared.Api.Models;

namespace Zenlaria.App.Components.Providers
{
    /// <summary>
    /// Record locking keyed by record id and ObjectMaster, so a record is locked only within its
    /// object type. Each Lock should be paired with ReleaseLock, otherwise the record stays locked
    /// for other users until the lock expires. Read the returned ServiceLock to see who holds it,
    /// because a call can return while another user still owns the lock.
    /// </summary>
    public interface IServiceLockProvider
    {
        /// <summary>
        /// Attempts to lock the service for the object specified by the parameters.
        /// </summary>
        /// <param name="recordId">The record identifier.</param>
        /// <param name="objectMaster">The object master.</param>
        /// <param name="cancellation">The cancellation.</param>
        /// <returns></returns>
        Task<Zenlaria.Shared.Api.Models.ServiceLock> Lock(uint recordId, ObjectMaster objectMaster, CancellationToken cancellation = default);

        /// <summary>
        /// Gets the lock information.
        /// </summary>
        /// <param name="recordId">The record identifier.</param>
        /// <param name="objectMaster">The object master.</param>
        /// <param name="cancellation">The cancellation.</param>
        /// <returns></returns>
        Task<Zenlaria.Shared.Api.Models.ServiceLock> GetLockInfo(uint recordId, ObjectMaster objectMaster, CancellationToken cancellation = default);

        /// <summary>
        /// Releases the lock.
        /// </summary>
        /// <param name="recordId">The record identifier.</param>
        /// <param name="objectMaster">The object master.</param>
        /// <param name="cancellation">The cancellation.</param>
        /// <returns></returns>
        Task<bool> ReleaseLock(uint recordId, ObjectMaster objectMaster, CancellationToken cancellation = default);
    }
}
