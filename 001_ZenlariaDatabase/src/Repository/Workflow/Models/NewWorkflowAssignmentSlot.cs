/*
 * Holds a team id, name and guid, matching WorkflowAssignmentSlot fields without its ids or user.
 */
using System;

namespace Zenlaria.Database.Repository.Workflow.Models
{
    public class NewWorkflowAssignmentSlot
    {
        public uint TeamId { get; set; }

        public string Name { get; set; }

        public Guid WorkflowAssignmentSlotGuid { get; set; }
    }
}
