/*
 * Declares customer account and profile calls: checking whether a username is available,
 * registering against an application Guid, logging in, and reading the profile, its documents and
 * a document's URL.
 */
using Zenlaria.Shared.Api.Models.CustomerPortal.Authentication;
using Zenlaria.Shared.Api.Models.CustomerPortal.Customer;
using Zenlaria.Shared.Api.Models.System;

namespace Zenlaria.App.Components.Providers
{
    public interface IProfileProvider
    {
        Task<bool> IsUsernameAvailable(string username, CancellationToken cancellation);
        Task<string> Register(Guid applicationId, string userName, string password, CancellationToken cancellation);
        Task<AuthenticationResponse> Login(string userName, string password, CancellationToken cancellation);
        /// <summary>
        /// Unlike the account calls above, the profile calls take no customer id or cancellation
        /// token.
        /// </summary>
        Task<CustomerProfile> GetCustomerProfile();
        Task<List<CustomerDocument>> GetCustomerProfileDocuments();
        Task SetProductUrls(RelatedProducts relatedProducts);
        Task<string> GetCustomerProfileDocumentUrl(uint documentId);
    }
}
