
/*
 * Pairs a queue-item array, empty by default, with an integer total.
 */
namespace Zenlaria.Shared.Workflow.Models;

[Serializable]
public class PaginatedWorkflowQueueItems
{
    public int TotalItems { get; set; }
    public WorkflowQueueItem[] Items { get; set; } = Array.Empty<WorkflowQueueItem>();
}
