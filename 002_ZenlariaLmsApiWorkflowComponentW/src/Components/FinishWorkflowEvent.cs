/*
 * Finishes the whole workflow when this event is processed. It fails early without a user id;
 * otherwise it passes the call on to the workflow's own Finish.
 */
using Autofac;
using Serilog;
using Zenlaria.Database.Repository.Workflow.Interfaces;
using Zenlaria.Lms.Api.Enumeration.Workflow;
using Zenlaria.Shared.Api.Models.User;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components
{
    /// <summary>
    /// An event that finishes the workflow.
    /// </summary>
    public class FinishWorkflowEvent : EventHandlerWithResponse<FinishWorkflowResult>
    {
        /// <inheritdoc/>
        protected override async Task<IEventResponse?> ProcessComponentEvent(ILifetimeScope scope, ILogger logger, uint companyId, UserId userId, IWorkflow workflow, Guid? componentGuid, IWorkflowComponent component, string ipAddress)
        {
            // A null user id returns an unsuccessful FinishWorkflowResult with a message, and
            // workflow.Finish is not called.
            if (userId == null)
            {
                return new FinishWorkflowResult(false, "Invalid userid.", null);
            }
            // The result from workflow.Finish is returned as the event response.
            return await workflow.Finish(scope, logger, userId, ipAddress, false);
        }
    }
}
