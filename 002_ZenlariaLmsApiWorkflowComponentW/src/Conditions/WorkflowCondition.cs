using System.Collections.Generic;
using System.Threading.Tasks;

using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Conditions
{
    /// <summary>
    /// Provides a base implementation for workflow conditions that allows for evaluation and retrieval of associated data.
    /// </summary>
    /// <remarks>The <see cref="WorkflowCondition"/> class defines the contract for workflow conditions,
    /// including methods for evaluating the condition and retrieving related values. Implementations of this class can
    /// be used to determine the state of a workflow based on specific criteria and to access additional data as needed.
    /// This class is particularly useful in scenarios where workflows depend on dynamic conditions, such as user
    /// eligibility checks or other evaluations that influence the next steps in a workflow.</remarks>
    public abstract class WorkflowCondition : IWorkflowCondition
    {
        /// <summary>
        /// Evaluates the current condition and returns a value indicating whether the condition is met.
        /// </summary>
        /// <remarks>This method should be implemented to define the logic for evaluating whether a
        /// specific condition is satisfied. The evaluation may depend on external factors or internal state, and the
        /// result should reflect the current status of the condition being assessed.</remarks>
        /// <returns><see langword="true"/> if the condition is met; otherwise, <see langword="false"/>.</returns>
        public abstract bool EvaluateCondition();

        /// <summary>
        /// Gets or sets the instance properties of the associated workflow.
        /// </summary>
        public WorkflowInstanceProperties InstanceProperties { get; set; }

        /// <summary>
        /// Asynchronously retrieves a collection of key-value pairs representing values associated with the current
        /// workflow condition.
        /// </summary>
        /// <param name="accessor">The workflow data accessor used to retrieve workflow-related information. Cannot be null.</param>
        /// <param name="companyId">The unique identifier of the company for which to retrieve values.</param>
        /// <returns>A task that represents the asynchronous operation. The task result contains a dictionary of string keys and
        /// string values representing the associated values. Returns an empty dictionary if no values are found.</returns>
        public virtual Task<Dictionary<string, string>> GetValues(IWorkflowDataAccessor accessor, uint companyId) =>
            Task.FromResult(new Dictionary<string, string>());

        /// <summary>
        /// Asynchronously retrieves secondary value mappings for the specified company.
        /// </summary>
        public virtual Task<Dictionary<string, string>> GetSecondaryValues(IWorkflowDataAccessor accessor, uint companyId) =>
            Task.FromResult(new Dictionary<string, string>());

        /// <summary>
        /// Retrieves a collection of child workflow conditions associated with the current condition.
        /// </summary>
        /// <returns>A list containing the child workflow conditions. The list will be empty if no child conditions are present.</returns>
        public virtual List<IWorkflowCondition> GetChildConditions()
        {
            // A new list is returned on every call, so callers may add to it without affecting
            // other conditions or later calls.
            return new List<IWorkflowCondition>();
        }

        /// <summary>
        /// Configures the component. The base implementation does nothing.
        /// </summary>
        public virtual void ConfigureComponent()
        {
        }
    }
}
