/*
 * Fetches the custom field entries for a set of category ids by posting the ids as a JSON array to
 * the related-products API. It authenticates with the API key and bearer token held in the shared
 * SessionContext.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Flurl.Http;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Lms.Core;
using Zenlaria.Shared.Api.Models.System.CustomFields;

namespace Zenlaria.App.Lms.Providers
{
    public class CustomFieldProvider : ICustomFieldProvider
    {
        private readonly SessionContext sessionContext;

        #region Constructor

        public CustomFieldProvider(SessionContext sessionContext)
            => this.sessionContext = sessionContext ?? throw new ArgumentNullException(nameof(sessionContext));

        #endregion

        public async Task<List<CustomFieldEntryModel>> GetCustomFieldsForSearch(uint[] categoryIds)
        {
            try
            {
                Console.WriteLine("Categories: " + string.Join(",", categoryIds));
                // The body is the bare uint array, e.g. [4,9], and the reply is read as a list of
                // entries.
                return await sessionContext.RelatedProducts.ApiUrl
                    .WithHeader("x-api-key", sessionContext.ApiKey)
                    .WithHeader("Authorization", $"Bearer {this.sessionContext.AuthenticationToken}")
                    .AppendPathSegment("api/customfields/GetCustomFieldsForSearch")
                    .PostJsonAsync(categoryIds)
                    .ReceiveJson<List<CustomFieldEntryModel>>();
            }
            catch (Exception ex)
            {
                // Only the message is written; throw; rethrows the same exception with its stack
                // intact, so callers still see the failure.
                Console.WriteLine(ex.Message);
                throw;
            }
        }
    }
}
