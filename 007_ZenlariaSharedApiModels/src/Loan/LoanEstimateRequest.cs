/*
 * Asks for a loan estimate for an application, identified by its public key, a loan model, an
 * amount and a funding method.
 */
namespace Zenlaria.Shared.Api.Models.Loan
{
    public class LoanEstimateRequest
    {
        public Guid ApplicationPublicKey { get; set; }

        public uint LoanModelId { get; set; }

        public decimal LoanAmount { get; set; }

        public CustomerPortal.FundingMethod FundingMethod { get; set; }

        public uint FundingMethodId { get; set; }

        /// <summary>
        /// Starts as an empty array, so no optional fees are requested unless set.
        /// </summary>
        public uint[] OptionalFeeIds { get; set; } = Array.Empty<uint>();
    }
}
