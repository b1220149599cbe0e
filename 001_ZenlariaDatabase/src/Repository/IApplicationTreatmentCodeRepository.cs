/*
 * Declares one asynchronous batch insert of application treatment codes that returns Task<int> and
 * takes an optional cancellation token.
 */
using System.Threading;
using System.Threading.Tasks;
using Zenlaria.Database.Model;

namespace Zenlaria.Database.Repository
{
    public interface IApplicationTreatmentCodeRepository
    {
        Task<int> CreateApplicationTreatmentCodes(ApplicationTreatmentCode[] items, CancellationToken cancellationToken = default);
    }
}
