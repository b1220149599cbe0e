/*
 * Declares two asynchronous OFAC calls, each taking a request model and a cancellation token:
 * searching, and adding a whitelist entry.
 */
using Zenlaria.Shared.Api.Models.Ofac;

namespace Zenlaria.App.Components.Providers
{
    public interface IOfacProvider
    {
        Task<OfacSearchResponse> Search (OfacSearchRequest request, CancellationToken cancellationToken);
        Task<AddOfacWhitelistResponse> AddWhitelist(AddOfacWhitelistRequest request, CancellationToken cancellationToken);
    }
}
