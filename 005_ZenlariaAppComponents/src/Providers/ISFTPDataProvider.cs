/*
 * Declares uploading a data document, which returns a string, and validating the SFTP connection,
 * which returns a status.
 */
using Zenlaria.Shared.Api.Models.BulkDataUpload;

namespace Zenlaria.App.Components.Providers
{
    public interface ISFTPDataProvider
    {
        Task<string> Upload(DataUploadDocument doc, CancellationToken cancellationToken = default);
        Task<DataUploadStatus> ValidateSFTPConnection();
    }
}
