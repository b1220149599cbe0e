namespace Zenlaria.Shared.Workflow.Models
{
    /// <summary>
    /// Instance of the class used by ServiceCore to return the 
    /// result of a LMS Workflow Action.
    /// </summary>
    public class WorkflowActionResult
    {
        /// <summary>
        /// The success status of the operation.
        /// </summary>
        public bool Success { get; set; }

        /// <summary>
        /// The action was successfull
        /// </summary>
        public string? StatusMessage { get; set; }

        /// <summary>
        /// The action failed, here is why (only when Success == false)
        /// </summary>
        public string? ErrorMessage { get; set; }

        /// <summary>
        /// If true, the workflow life-cycle has ended, ie close the workflow via shell. (used in Loan-App v.3.4.0 workflow, applicant needs to make payment first to complete/close workflow).
        /// For items with only one workflow step, leave as false.
        /// </summary>
        public bool CloseWorkflow { get; set; }
    }
}
