using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration.Workflow
{
    /// <summary>
    /// Backed by uint and starting at 1, so 0 is not a defined category.
    /// </summary>
    public enum ActivityCategory : uint
    {
        /// <summary>
        /// Activity for workflow steps being marked as completed
        /// </summary>
        [Description("Step Completed")]
        StepCompleted = 1,

        /// <summary>
        /// Activity for workflow steps being marked as Uncompleted
        /// </summary>
        [Description("Step is no longer Completed")]
        StepUncompleted,
        /// <summary>
        /// Activity for setting properties being updated in a step
        /// </summary>
        [Description("Set properties updated")]
        PropertiesUpdates,
        /// <summary>
        /// Activity for workflow being marked as completed
        /// </summary>
        [Description("Workflow Completed")]
        WorkflowCompleted,
        /// <summary>
        /// Activity for workflow being marked as Uncompleted
        /// </summary>
        [Description("Workflow is no longer Completed")]
        WorkflowUncompleted,
        /// <summary>
        /// Activity for workflow status being updated
        /// </summary>
        [Description("Workflow status has been Updated")]
        WorkflowStatusUpdated,
        [Description("Funding Activity")]
        FundingActivity,
        [Description("Loan Activity")]
        LoanActivity
    }
}
