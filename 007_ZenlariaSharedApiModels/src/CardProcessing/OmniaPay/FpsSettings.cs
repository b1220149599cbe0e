namespace Zenlaria.Shared.Api.Models.CardProcessing.OmniaPay
{
    /// <summary>
    /// FPS Settings for API
    /// </summary>
    public class FpsSettings
    {
        /// <summary>
        /// FPS base URL
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// API key for FPS
        /// </summary>
        public string ApiKey { get; set; }
    }
}
