/*
 * Runs phone verification by text-message PIN through the Communication endpoints.
 * BeginVerification asks the API to text a PIN, and ConfirmVerification sends the PIN check back;
 * nothing in the class ties the two calls together, so keeping them in order is up to the caller.
 * Both send the session's API key and bearer token and return the same PhoneVerifyResponse type.
 * Unlike the other providers here, it implements no interface, so it is used by its concrete type.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Flurl.Http;
using Microsoft.AspNetCore.Components;
using Zenlaria.App.Lms.Core;
using Zenlaria.App.Lms.Models;

namespace Zenlaria.App.Lms.Providers
{
    public class PhoneVerifyProvider
    {
        private readonly SessionContext sessionContext;

        public PhoneVerifyProvider(SessionContext sessionContext)
        {
            this.sessionContext = sessionContext ?? throw new ArgumentNullException(nameof(sessionContext));
        }

        /// <summary>
        /// The cancellation token defaults to none, so callers may omit it.
        /// </summary>
        public async Task<PhoneVerifyResponse> BeginVerification(PhoneVerifyRequest request, CancellationToken cancellation = default)
        {
            return await this.sessionContext.RelatedProducts.ApiUrl
                .WithHeader("x-api-key", this.sessionContext.ApiKey)
                .WithHeader("Authorization", $"Bearer {this.sessionContext.AuthenticationToken}")
                .AppendPathSegment("api/Communication/RequestPinByText", false)
                .PostJsonAsync(request, cancellation)
                .ReceiveJson<PhoneVerifyResponse>();
        }

        /// <summary>
        /// Posts the confirmation request to VerifyPin; the reply has the same shape as the one
        /// from BeginVerification.
        /// </summary>
        public async Task<PhoneVerifyResponse> ConfirmVerification(PhoneConfirmationRequest request, CancellationToken cancellation = default)
        {
            return await this.sessionContext.RelatedProducts.ApiUrl
                .WithHeader("x-api-key", this.sessionContext.ApiKey)
                .WithHeader("Authorization", $"Bearer {this.sessionContext.AuthenticationToken}")
                .AppendPathSegment("api/Communication/VerifyPin", false)
                .PostJsonAsync(request, cancellation)
                .ReceiveJson<PhoneVerifyResponse>();
        }
    }
}
