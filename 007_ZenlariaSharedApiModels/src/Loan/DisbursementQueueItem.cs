/*
 * Flat row that joins a loan's header id and public id, its customer and optional retail portal
 * partner with one funding queue entry. The entry carries its creation date, status, status update
 * time, disbursement amount and completion time.
 */
namespace Zenlaria.Shared.Api.Models.Loan
{
    /// <summary>
    /// represents a funding queue request in the virtualx system.
    /// </summary>
    public class DisbursementQueueItem
    {
        public uint TransactionHeaderId { get; set; }

        public uint? RetailPortalPartnerId { get; set; }

        public string? RetailPortalPartnerName { get; set; }

        public uint CustomerId { get; set; }

        public string PublicLoanId { get; set; } = string.Empty;

        public string CustomerName { get; set; } = string.Empty;

        public uint LoanFundingQueueId { get; set; }

        public DateTime FundingQueueCreationDate { get; set; }

        /// <summary>
        /// Held as a raw uint id, not as a FundingQueueStatus object.
        /// </summary>
        public uint FundingQueueStatus { get; set; }

        public DateTime? FundingQueueStatusUpdateDate { get; set; }

        public decimal DisbursementAmount { get; set; }

        /// <summary>
        /// Nullable, so a row can carry an amount with no completion time yet set.
        /// </summary>
        public DateTime? DisbursementCompletedOn { get; set; }
    }
}
