/*
 * Holds one assignment slot's Guid, optional numeric id and name, plus the team id and name.
 */
using System;

#nullable enable
namespace Zenlaria.App.Components.WorkflowDefinitions
{
    public class DefinitionAssignmentSlot
    {

        public Guid SlotGuid { get; set; }

        public uint? SlotId { get; set; }

        public string? SlotName { get; set; }

        public uint TeamId { get; set; }

        public string? TeamName { get; set; }
    }
}
