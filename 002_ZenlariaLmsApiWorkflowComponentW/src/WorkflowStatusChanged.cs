using Zenlaria.Shared.Workflow.Models;


namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow
{
    /// <summary>
    /// Raised when a workflow moves from one status to another; both the old and new status
    /// identifiers travel with the event so handlers need not look up the previous state.
    /// </summary>
    public class WorkflowStatusChanged : IWorkflowEvent
    {
        /// <summary>
        /// Gets or sets the identifier for the workflow.
        /// </summary>
        public uint WorkflowId { get; set; }


        /// <summary>
        /// Gets or sets the identifier for the original event.
        /// </summary>
        public Guid? OriginatingEventGuid { get; set; }


        /// <summary>
        /// Gets or sets the old status identifier.
        /// </summary>
        public uint OldStatusId { get; set; }


        /// <summary>
        /// Gets or sets the new status identifier.
        /// </summary>
        public uint NewStatusId { get; set; }
    }
}
