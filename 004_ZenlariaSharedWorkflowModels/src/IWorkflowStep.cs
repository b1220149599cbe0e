/*
 * Step component adding skip handling, completion status, collapse behavior, header and
 * last-update tracking to the base component contract.
 */
#nullable disable
using System;
using System.Threading.Tasks;

namespace Zenlaria.Shared.Workflow.Models
{
    public interface IWorkflowStep : IWorkflowComponent
    {
        IWorkflowCondition SkippableCondition { get; set; }

        /// <summary>
        /// Only readable through this contract, while SkipStep is settable.
        /// </summary>
        bool IsSkippable { get; }

        bool SkipStep { get; set; }

        WorkflowStepStatus Status { get; }

        bool AutoCollapseOnCompletion { get; set; }

        bool CollapseCompletedOnOpen { get; set; }

        bool IsCollapsed { get; set; }

        DateTime LastUpdated { get; set; }

        uint LastUpdatedByUserId { get; set; }

		IWorkflowHeader WorkflowHeader { get; set; }

        /// <summary>
        /// Finish is synchronous while ClosedWithoutFinish returns a Task.
        /// </summary>
        void Finish();

        Task ClosedWithoutFinish();

        void UpdateStep();
    }
}
