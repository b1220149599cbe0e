namespace Zenlaria.Shared.Api.Models.CardProcessing.OmniaPay
{
    /// <summary>
    /// Credentials and endpoints for FPS funding calls, kept apart from FpsSettings; holds a client
    /// secret and password, so instances must stay out of logs and responses.
    /// </summary>
    public class FpsFundingSettings
    {
        /// <summary>
        /// FPS Funding URL
        /// </summary>
        public string FundingUrl { get; set; }

        /// <summary>
        /// Get FPS Funding Auth Token
        /// </summary>
        public string FundingAuthUrl { get; set; }

        /// <summary>
        /// FPS Funding Client ID
        /// </summary>
        public string FundingClientId { get; set; }

        /// <summary>
        /// FPS Funding Client Secret
        /// </summary>
        public string FundingClientSecret { get; set; }

        /// <summary>
        /// FPS Funding Company Code
        /// </summary>
        public string FundingCompanyCode { get; set; }

        /// <summary>
        /// FPS Funding Password
        /// </summary>
        public string FundingPassword { get; set; }

        /// <summary>
        /// FPS Funding Sub Client ID
        /// </summary>
        public string FundingSubClientId { get; set; }
    }
}
