/*
 * Declares one asynchronous insert of a bulk data upload record that returns Task<int>.
 */
using System.Threading;
using System.Threading.Tasks;
using Zenlaria.Database.Model;

namespace Zenlaria.Database.Repository;

public interface IDataUploadRepository
{
    Task<int> CreateBulkDataUploaderRecord(BulkDataUpload upload, CancellationToken cancellation);
}
