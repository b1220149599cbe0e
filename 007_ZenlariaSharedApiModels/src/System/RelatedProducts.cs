namespace Zenlaria.Shared.Api.Models.System
{
    /// <summary>
    /// A collection of related product URLs
    /// </summary>
    public class RelatedProducts
    {
        /// <summary>
        /// LMS API URL
        /// </summary>
        public string ApiUrl{get;set;}

        /// <summary>
        /// LMS Customer Portal URL
        /// </summary>
        public string CustomerPortalUrl { get; set; }

        /// <summary>
        /// LMS Blazor Customer Portal URL
        /// </summary>
        public string BlazorCustomerPortalUrl { get; set; }

        /// <summary>
        /// LMS Retail Portal URL
        /// </summary>
        public string RetailPortalUrl { get; set; }


        /// <summary>
        /// LMS Store Application URL
        /// </summary>
        public string ApplicationUrl{get;set;}

        /// <summary>
        /// LMS (classic) Home URL
        /// </summary>
        public string ClassicLmsUrl { get; set; }


        /// <summary>
        /// Omnia LMS Home URL
        /// </summary>
        public string OmniaLmsUrl { get; set; }
    }
}
