/*
 * Pairs a returned workflow record with its exception details.
 */
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.App.Components.Workflow.Models;
public class WorkflowResponseInfo
{
    public Workflow WorkflowInfo { get; set; }
    public ExceptionInfo ExceptionDetails { get; set; } = null!;
}
