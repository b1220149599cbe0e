/*
 * Pairs a nullable token id with a card processor value, which defaults to the enum's zero value
 * when it is not set.
 */
using System.Text.Json.Serialization;
using Zenlaria.Lms.Api.Enumeration;

namespace Zenlaria.Shared.Api.Models.CardProcessing.OmniaPay
{
    public class FinixTokenizationRequest
    {
        /// <summary>
        /// Token
        /// </summary>
        public string? TokenId { get; set; }

        public CardProcessor CardProcessor { get; set; }
    }
}
