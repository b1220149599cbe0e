namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow
{
    /// <summary>
    /// A collection of workflow detail items that a workflow controller can
    /// use to place items within the workflow details collection.
    /// </summary>
    public static class WorkflowDetailItems
    {
        /// <summary>
        /// The Gen Model Index of a Loan.
        /// </summary>
        public const string GMI = "workflow_loanfundingcontroller_details_gmi";

        /// <summary>
        /// The Gen Model Index expressed as a percentage of loans that will result in
        /// a loss for the originator.
        /// </summary>
        public const string GmIPercent = "workflow_loanfundingcontroller_details_gmipercent";

        /// <summary>
        /// The internal identifier of a IDP Loan.
        /// </summary>
        public const string LoanId = "workflow_loanfundingcontroller_details_hdrid";

        /// <summary>
        /// The external identifier of a IDP Loan.
        /// </summary>
        public const string PublicLoanId = "workflow_loanfundingcontroller_details_publicloanid";

        /// <summary>
        /// The current amount of the loan.
        /// </summary>
        public const string LoanAmount = "workflow_loanfundingcontroller_details_loanamount";

        /// <summary>
        /// The loan model that was applied based on tenancy/collateral/etc for this loan.
        /// </summary>
        public const string LoanModel = "workflow_loanfundingcontroller_details_loanmodel";

        /// <summary>
        /// The loan store for this loan.
        /// </summary>
        public const string LoanStore = "workflow_loanfundingcontroller_details_loanstore";

        /// <summary>
        /// The on-time payment rate prediction percentage.
        /// </summary>
        public const string OntimePaymentPredictionPercent = "workflow_loanfundingcontroller_details_oppredictions";

        /// <summary>
        /// The total number of associated steps.
        /// </summary>
        public const string TotalSteps = "Total Steps";

        /// <summary>
        /// The total incomplete steps.
        /// </summary>
        public const string TotalStepsIncomplete = "Total Steps Incomplete";

        /// <summary>
        /// The remaining incomplete steps to be sent in the WorkflowEntity.
        /// </summary>
        public const string StepsIncomplete = "Steps Incomplete";

        /// <summary>
        /// The year the customer intends to repay a loan before.
        /// </summary>
        public const string ApplicationIntent   = "workflow_loanfundingcontroller_details_application_intent";
        /// <summary>
        /// These keys are plain display labels rather than the prefixed resource-style keys used
        /// above, so they are shown as written.
        /// </summary>
        public const string VehicleColor        = "Vehicle Color";
        public const string VehicleYear        = "Vehicle Year";
        public const string VehicleMake         = "Vehicle Make";
        public const string VehicleModel        = "Vehicle Model";
        /// <summary>
        /// Each value here is a lookup key in the workflow details collection; changing a string
        /// breaks any stored details or controllers that reference the old key.
        /// </summary>
        public const string AcvOnboardingApplicationId        = "ACV Onboarding Application Id";


        /// <summary>
        /// An array of keys that can be displayed on the queue header.
        /// </summary>
        public static readonly string[] QueueHeaderDetailItems = new[]
        {
            TotalSteps,
            TotalStepsIncomplete,
            StepsIncomplete
        };
    }
}
