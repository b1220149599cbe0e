namespace Zenlaria.Shared.Workflow.Models.DataProviders
{
    /// <summary>
    /// Defines information about loan signing completion.
    /// </summary>
    public class LoanSigningStatus
    {
        /// <summary>
        /// Defines the transaction header Id.
        /// </summary>
        public uint TransHdrId { get; set; }
        /// <summary>
        /// Defines the transaction Id.
        /// </summary>
        public uint TransId { get; set; }
        /// <summary>
        /// Defines whether the signing is complete.
        /// </summary>
        public bool IsComplete { get; set; }
        /// <summary>
        /// Defines the completed date if the signing is complete.
        /// </summary>
        public DateTime? CompletedOn { get; set; }

        /// <summary>
        /// Defines the current expiration date for the signing.
        /// </summary>
        public DateTime? ExpirationDateUTC { get; set; }
        /// <summary>
        /// Defines the final expiration date for the signing.
        /// </summary>
        public DateTime? FinalExpirationDateUTC { get; set; }
        /// <summary>
        /// Defines whether the signing is deferred.
        /// </summary>
        public bool IsDeferred { get; set; }
        /// <summary>
        /// Defines the previous completed date.
        /// </summary>
        public DateTime? PreviouslyCompletedOnUTC { get; set; }
        /// <summary>
        /// Defines the previous completed expiration date.
        /// </summary>
        public DateTime? PreviousCompletedExpirationUTC { get; set; }
    }
}
