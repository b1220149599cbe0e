using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Shared.Workflow.Models
{
    /// <summary>
    /// The response containing a list of queue items that meet the request criteria.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class GetWorkflowQueueResponse
    {
        /// <summary>
        /// A collection of <see cref="WorkflowQueueItem"/>s that meet the request criteria.
        /// </summary>
        public IEnumerable<WorkflowQueueItem> QueueItems { get; set; } = new List<WorkflowQueueItem>();
    }
}
