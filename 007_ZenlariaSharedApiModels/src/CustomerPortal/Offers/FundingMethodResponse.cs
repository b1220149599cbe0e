using System.Collections.Generic;

namespace Zenlaria.Shared.Api.Models.CustomerPortal.Offers
{
    /// <summary>
    /// Response payload for requests grabbing funding method
    /// </summary>
    public class FundingMethodResponse
    {
        /// <summary>
        /// 
        /// </summary>
        public FundingMethodResponse()
        {
            // Starts with an empty list so callers can add to or loop over FundingMethods without
            // a null check, unless a caller or serializer sets it to null.
            FundingMethods = new List<FundingMethod>();
        }

        /// <summary>
        /// Available funding methods
        /// </summary>
        public List<FundingMethod> FundingMethods { get; set; }

        /// <summary>
        /// Shows if a card funding method is supported
        /// </summary>
        public bool CardSupported { get; set; }
    }
}
