namespace Zenlaria.Shared.Workflow.Models
{
    /// <summary>
    /// Defines the required verifications for the Belize Identification Verification workflow task.
    /// </summary>
    public class WorkflowStepBelizeIdentification
    {
        /// <summary>
        /// Defines whether the provided identification have been verified by Social Service Benefits.
        /// </summary>
        public bool? VerifiedBySSB { get; set; }

        /// <summary>
        /// Defines whether the provided identification document has been verified as "Yes'.
        /// </summary>
        public bool DocumentVerifiedYes { get; set; }

        /// <summary>
        /// Defines whether the provided identification document has been verified as "No'.
        /// </summary>
        public bool DocumentVerifiedNo { get; set; }

        /// <summary>
        /// Defines whether the provided identification document has been verified as "N/A'.
        /// </summary>
        public bool DocumentVerifiedNA { get; set; }

        /// <summary>
        /// Defines what method was used to verify the identification.  In this instance, verification with Social Service Benefits.
        /// </summary>
        public string VerificationMethod { get; set; } = string.Empty;
    }
}
