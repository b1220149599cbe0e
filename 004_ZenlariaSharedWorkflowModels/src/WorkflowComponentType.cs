/*
 * Kinds of workflow definition component, backed by uint with a Description string on each.
 * Numbering starts at 1, so the default value 0 names no kind.
 */
using System.ComponentModel;

namespace Zenlaria.Shared.Workflow.Models
{
    public enum WorkflowComponentType : uint
    {
        [Description("workflow_definition_component_type_header")]
        Header = 1,

        [Description("workflow_definition_component_type_step")]
        Step = 2,

        [Description("workflow_definition_component_type_controller")]
        Controller = 3,

        [Description("workflow_definition_component_type_container")]
        Container = 4,

        [Description("workflow_definition_component_type_information_block")]
        InformationBlock = 5
    }
}
