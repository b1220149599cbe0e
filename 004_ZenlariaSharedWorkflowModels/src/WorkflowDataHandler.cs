/*
 * Names a data model, its argument model and an optional component type.
 */
namespace Zenlaria.Shared.Workflow.Models;

public class WorkflowDataHandler
{
    public string DataModelName{ get; set; } = string.Empty;
    public string DataArgumentModelName{ get; set; } = string.Empty;
    public Type? ComponentClass { get; set; }
}
