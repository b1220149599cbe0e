/*
 * Reports whether a workflow's loan id was updated; excluded from code coverage.
 */
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Shared.Api.Models.Workflow;

[ExcludeFromCodeCoverage]
public class UpdateWorkflowLoanIdResponse
{
    public uint WorkflowId { get; set; }
    public bool IsUpdated { get; set; }

}
