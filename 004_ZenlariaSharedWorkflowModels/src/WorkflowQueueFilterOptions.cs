using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Shared.Workflow.Models
{
    /// <summary>
    /// When requesting for a list of queue items - filter options to find what you are looking for.
    /// This class is also used to populate the filter dropdowns in the workflow action bar UI.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class WorkflowQueueFilterOptions
    {
        /// <summary>
        /// Filter by a partial customer name. Useful for quick agent search functionality.
        /// </summary>
        public string? PartialCustomerName { get; set; }

        /// <summary>
        /// A customer identifier that the [WorkflowInstance] is associated with.
        /// </summary>
        public uint CustomerId { get; set; }

        /// <summary>
        /// The list of workflow definition ids to filter by. Null if no definition filter should be applied.
        /// </summary>
        public List<uint> WorkflowDefinitionIds { get; set; } = new List<uint>();

        /// <summary>
        /// The list of workflow types to filter by. Null if no type filter should be applied. Workflow types are a free-form string.
        /// </summary>
        public List<string> WorkflowTypes { get; set; } = new List<string>();

        /// <summary>
        /// A list of status identifiers that the current [WorkflowInstance] is in.
        /// </summary>
        public List<uint> WorkflowStatusIds { get; set; } = new List<uint>();

        /// <summary>
        /// The user identifier of the user who is currently assigned to the workflow cycle.
        /// </summary>
        public uint? AssignedToUserId { get; set; }

        /// <summary>
        /// An optional filter to limit the results to workflows that the specified user has permission
        /// to assign. If this value is set, only workflows for loan officers that have access to the
        /// specified user via their hierarchy access.
        /// </summary>
        ///<remarks>
        /// Note this value takes precedence over <see cref="AssignedToUserId"/> and will result in 
        /// both fields applying a filter if they are both specified.
        /// </remarks>
        public uint? AssignableToUserId { get; set; }
    }
}
