namespace Zenlaria.Shared.Api.Models.Loan
{
    /// <summary>
    /// A value object representing a funding queue status
    /// </summary>
    public class FundingQueueStatus
    {
        /// <summary>
        /// The id of the status.
        /// </summary>
        public uint FundingQueueStatusId { get; }
        /// <summary>
        /// The name of the status.
        /// </summary>
        public string Status { get; }
        /// <summary>
        /// Whether the status requires scheduling by funding queue.
        /// </summary>
        public bool NeedsScheduling { get; }
        /// <summary>
        /// Whether the status marks a funding queue record as complete.
        /// </summary>
        public bool IsComplete { get; }
        /// <summary>
        /// An id of another status that this status replaces.
        /// </summary>
        public uint? ReplacesStatusId { get; }
        /// <summary>
        /// A localization token for the status.
        /// </summary>
        public string LocalizationToken { get; }

        /// <summary>
        /// Every value is set only here. Later changes to a status need a new instance.
        /// </summary>
        public FundingQueueStatus(uint fundingQueueStatusId, string status, bool needsScheduling, bool isComplete, uint? replacesStatusId, string localizationToken)
        {
            FundingQueueStatusId = fundingQueueStatusId;
            Status = status;
            NeedsScheduling = needsScheduling;
            IsComplete = isComplete;
            // This is null when the status replaces no other status.
            ReplacesStatusId = replacesStatusId;
            LocalizationToken = localizationToken;
        }
    }
}
