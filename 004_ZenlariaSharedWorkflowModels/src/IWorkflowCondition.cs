/*
 * Contract for a condition tree: each node evaluates to a bool, lists its child conditions, and
 * fetches primary and secondary value dictionaries per company through an IWorkflowDataAccessor.
 */
#nullable disable
using Zenlaria.Shared.Api.Models.Workflow;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Zenlaria.Shared.Workflow.Models
{
    public interface IWorkflowCondition
    {
        WorkflowInstanceProperties InstanceProperties { get; set; }

        bool EvaluateCondition();

        void ConfigureComponent();

        List<IWorkflowCondition> GetChildConditions();

        Task<Dictionary<string, string>> GetValues(IWorkflowDataAccessor accessor, uint companyId);
 
        Task<Dictionary<string, string>> GetSecondaryValues(IWorkflowDataAccessor accessor, uint companyId);
    }
}
