using System;

namespace Zenlaria.Shared.Api.Models.Loan
{
    /// <summary>
    /// a DTO used to create payment batch
    /// </summary>
    [Serializable]
    public class CreatePartnerPaymentBatchRequest
    {
        /// <summary>
        /// Starts with an empty array so that the ids are never null after default construction.
        /// </summary>
        public CreatePartnerPaymentBatchRequest()
        {
            LoanFundingQueueIds = [];
        }

        /// <param name="partnerId">ID of the partner</param>
        /// <param name="loanFundingQueueIds">An array of IDs that identify which loan funding queue ids should be used to create the batch</param>
        public CreatePartnerPaymentBatchRequest(uint partnerId, uint[] loanFundingQueueIds)
        {
            PartnerId = partnerId;
            // The caller's array is stored as given, not copied, so later changes to it show up
            // here.
            LoanFundingQueueIds = loanFundingQueueIds;
        }

        /// <summary>
        /// ID of the partner
        /// </summary>
        public uint PartnerId { get; set; }

        /// <summary>
        /// An array of Funding Queue Ids
        /// </summary>
        public uint[] LoanFundingQueueIds { get; set; }
    }
}
