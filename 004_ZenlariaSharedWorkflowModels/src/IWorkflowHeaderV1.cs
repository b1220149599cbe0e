/*
 * Header variant whose display details map string names to int values.
 */
namespace Zenlaria.Shared.Workflow.Models
{
    using System.Collections.Generic;

    public interface IWorkflowHeaderV1 : IWorkflowHeader
    {
        Dictionary<string, int> DisplayDetails { get; set; }
    }
}
