namespace Zenlaria.Shared.Workflow.Models
{
    /// <summary>
    /// Defines the required verifications for the employment and income verification workflow task.
    /// </summary>
    public class WorkflowStepEmploymentAndIncomeVerification
    {
        /// <summary>
        /// Defines whether the source of income has been verified.
        /// </summary>
        public bool IsIncomeSourceVerified { get; set; }

        /// <summary>
        /// Defines whether the pay details have been verified.
        /// </summary>
        public bool ArePayrollDetailsVerified { get; set; }

        /// <summary>
        /// Defines whether the pay frequency has been verified.
        /// </summary>
        public bool IsPayFrequencyVerified { get; set; }

        /// <summary>
        /// Defines whether the pay day has been verified.
        /// </summary>
        public bool IsPaydateVerified { get; set; }

        /// <summary>
        /// Defines whether the pay amount has been verified.
        /// </summary>
        public bool IsPayAmountVerified { get; set; }

        /// <summary>
        /// Defines the last pay stub date.
        /// </summary>
        public DateTime? LastPayStubDate { get; set; }
    }
}
