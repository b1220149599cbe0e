/*
 * Serves rule values per store and loan model from a shared memory cache, and on a miss calls the
 * API and stores the result. The first call starts a signaling connection and subscribes to
 * cache-clear events, and each such event empties the cache. The listenerStarted flag and the
 * listener handle together stop a second subscription and let a failed start be retried on the
 * next call. DisposeAsync releases the subscription.
 */
using System;
using Flurl.Http;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zenlaria.App.Lms.Core;
using Zenlaria.App.Components.OmniaSignaling;
using Zenlaria.Lms.Api.OmniaSignaling;
using Zenlaria.Shared.Api.Models.System;

namespace Zenlaria.App.Lms.Providers
{
    public class RulesProvider : IAsyncDisposable
    {
        private readonly SessionContext sessionContext;

        /// <summary>
        /// Set just before the connection starts and reset if starting throws, so the next
        /// GetRuleValues call tries to start the listener again.
        /// </summary>
        private bool listenerStarted = false;
        private IAsyncDisposable listener;

        public RulesProvider(SessionContext sessionContext, OmniaSignalingConnection omniaSignalingConnection)
        {
            this.sessionContext = sessionContext ?? throw new ArgumentNullException(nameof(sessionContext));
            OmniaSignalingConnection = omniaSignalingConnection ?? throw new ArgumentNullException(nameof(omniaSignalingConnection));
        }

        private OmniaSignalingConnection OmniaSignalingConnection { get; set; }

        public async Task<List<ZenlariaRule>> GetRuleValues(List<Zenlaria.Lms.Api.Enumeration.Rules.Rule> rules, uint storeId, uint loanModelId)
        {
            if (!listenerStarted)
            {
                await StartListener(); // guarantee we hear about any cache-clearing events
            }

            // A non-null result is returned with no HTTP call; null counts as a miss.
            var result = RulesProviderMemoryCache.Get(rules, storeId, loanModelId);
            if (result != null)
            {
                Console.WriteLine($"Got Cached Rules: {rules.Count}: {storeId}, {loanModelId}");
                return result;
            }

            // Store and loan model ids go into the path and the rules go in the body, with a
            // one-minute timeout. A failure here propagates and caches nothing.
            result = await sessionContext.RelatedProducts.ApiUrl
                                         .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                                         .AppendPathSegment("api/System/GetRuleValues")
                                         .AppendPathSegment(storeId)
                                         .AppendPathSegment(loanModelId)
                                         .WithTimeout(TimeSpan.FromMinutes(1))
                                         .PostJsonAsync(rules)
                                         .ReceiveJson<List<ZenlariaRule>>();

            // Later calls for the same store and loan model are served from memory until a clear
            // event arrives.
            RulesProviderMemoryCache.Put(storeId, loanModelId, result);

            return result;
        }


        /// <summary>
        /// Returns at once when no listener exists. Because the handle is set to null after
        /// disposal, a second call does nothing.
        /// </summary>
        public async ValueTask DisposeAsync()
        {
            if (this.listener is null)
            {
                return;
            }

            await this.listener.DisposeAsync();
            this.listener = null;
        }

        private async Task StartListener()
        {
            // The handle check stops a second subscription even when the flag and the handle
            // disagree.
            if (listener != null) { return; }
            this.listenerStarted = true;

            try
            {
                await OmniaSignalingConnection.Start();
                listener = OmniaSignalingConnection.Listen<Zenlaria.Lms.Api.OmniaSignaling.Implementation.ClearOmniaCacheEvent>(ClearCacheHandler);
            }
            catch
            {
                this.listenerStarted = false;
                throw;
            }
        }

        private Task ClearCacheHandler(Zenlaria.Lms.Api.OmniaSignaling.Implementation.ClearOmniaCacheEvent ev)
        {
            // Empties the whole cache without looking at the event's contents.
            RulesProviderMemoryCache.ClearCache();

            return Task.CompletedTask;
        }

    }
}
