/*
 * Asks to set the loan id on a workflow; excluded from code coverage.
 */
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Shared.Api.Models.Workflow;

[ExcludeFromCodeCoverage]
public class UpdateWorkflowLoanIdRequest
{
    public uint WorkflowId { get; set; }
    public uint LoanId { get; set; }

}
