/*
 * Calls the bulk data upload endpoints of the session's API. ValidateSFTPConnection sends a GET to
 * read the connection status. Upload posts a document as JSON and returns the raw response text.
 * Both read the URL, API key and bearer token from the session on each call, and both throw
 * InvalidOperationException when no API URL is set.
 */
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Lms.Core;
using System.Threading;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Shared.Api.Models;
using Flurl.Http;
using Zenlaria.Shared.Api.Models.BulkDataUpload;

namespace Zenlaria.App.Lms.Providers
{
    public class SFTPDataProvider : ISFTPDataProvider
    {
        private readonly SessionContext sessionContext;

        public SFTPDataProvider(SessionContext sessionContext)
        {
            // A null session fails here rather than on the first request.
            this.sessionContext = sessionContext ?? throw new ArgumentNullException(nameof(sessionContext));
        }

        public async Task<DataUploadStatus> ValidateSFTPConnection()
        {
            return await (sessionContext.RelatedProducts.ApiUrl ??
                throw new InvalidOperationException("No zenlaria api url could be found."))
                .WithHeader("x-api-key", sessionContext.ApiKey)
                .WithHeader("Authorization", $"Bearer {sessionContext.AuthenticationToken}")
                .AppendPathSegment("api/BulkDataUpload/")
                .AppendPathSegment("CheckSFTPConnectionStatus")
                .GetJsonAsync<DataUploadStatus>();
        }

        /// <summary>
        /// The cancellation token applies only to the POST, and ReceiveString returns the response
        /// body as an unparsed string.
        /// </summary>
        public async Task<string> Upload(DataUploadDocument doc, CancellationToken cancellation = default)
        {
            return await (sessionContext.RelatedProducts.ApiUrl ??
                throw new InvalidOperationException("No zenlaria api url could be found."))
                .WithHeader("x-api-key", sessionContext.ApiKey)
                .WithHeader("Authorization", $"Bearer {sessionContext.AuthenticationToken}")
                .AppendPathSegment("api/BulkDataUpload/")
                .AppendPathSegment("Upload")
                .PostJsonAsync(doc,cancellation)
                .ReceiveString();
        }
    }
}
