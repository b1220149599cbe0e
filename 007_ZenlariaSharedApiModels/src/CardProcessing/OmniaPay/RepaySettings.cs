using System;

namespace Zenlaria.Shared.Api.Models.CardProcessing.OmniaPay
{
    /// <summary>
    /// Repay connection settings; ApiSecureToken is a credential and must not be logged.
    /// </summary>
    public class RepaySettings
    {
        /// <summary>
        /// Repay base URL
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// Repay API Version 
        /// </summary>
        public string ApiVersion { get; set; }

        /// <summary>
        /// Repay Token
        /// </summary>
        public string ApiSecureToken { get; set; }

        /// <summary>
        /// Repay API user
        /// </summary>
        public string ApiUser { get; set; }

        /// <summary>
        /// Repay merchant ID
        /// </summary>
        public string MerchantId { get; set; }

        /// <summary>
        /// Repay customer key
        /// </summary>
        public string CustomerKey { get; set; }
    }
}
