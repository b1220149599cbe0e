/*
 * Declares fetching the related products and a style URL string.
 */
using Zenlaria.Shared.Api.Models.System;

namespace Zenlaria.App.Components.Providers
{
    
    public interface IProductsProvider
    {
        Task<RelatedProducts> GetProducts();
        Task<string> GetStyleUrl();
    }
}
