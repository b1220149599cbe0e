/*
 * Loads the RelatedProducts description from the URL stored in configuration under "ProductsUrl",
 * with no auth headers. Its API URL is what the other providers read from the session.
 */
using Flurl.Http;
using Microsoft.Extensions.Configuration;
using Zenlaria.App.Components.Providers;
using Zenlaria.Shared.Api.Models.System;

namespace Zenlaria.App.Lms.Providers
{
    public class ProductsProvider : IProductsProvider
    {
        private readonly IConfiguration configuration;

        public ProductsProvider(IConfiguration configuration)
        {
            this.configuration = configuration ?? throw new ArgumentNullException(nameof(configuration));
        }

        public async Task<RelatedProducts> GetProducts()
        {
            // The key is read on every call, so a configuration change is picked up on the next
            // fetch.
            return await configuration["ProductsUrl"].GetJsonAsync<RelatedProducts>();
        }

        public async Task<string> GetStyleUrl()
        {
            // Returns an empty string at once; the method is async but awaits nothing.
            return string.Empty;
        }
    }
}
