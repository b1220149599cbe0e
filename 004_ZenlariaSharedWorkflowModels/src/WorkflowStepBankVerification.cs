using Zenlaria.Lms.Api.Enumeration;

namespace Zenlaria.Shared.Workflow.Models
{
    /// <summary>
    /// Defines the required verifications for the bank verification workflow task.
    /// </summary>
    public class WorkflowStepBankVerification
    {
        /// <summary>
        /// Defines whether the bank account information has been obtained.
        /// </summary>
        public bool BankCall { get; set; }
        /// <summary>
        /// Defines whether explicit validation using instant bank account verification has been performed.
        /// </summary>
        public bool IBV { get; set; }
        /// <summary>
        /// Defines whether an external document has been uploaded.
        /// </summary>
        public bool DocUpload { get; set; }
        /// <summary>
        /// Defines whether an external document has been uploaded.
        /// </summary>
        public bool DocumentUploaded { get; set; }
        /// <summary>
        /// Defines whether an external document has been verified
        /// </summary>
        public YesNoType? DocumentVerified { get; set; }
    }
}
