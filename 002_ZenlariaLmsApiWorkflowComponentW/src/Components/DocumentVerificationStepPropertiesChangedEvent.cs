/*
 * Applies a new verification status to a DocumentVerificationStep component and records the change
 * in the workflow activity log. ProcessComponentEvent checks the component type first, then sets
 * the status, then resolves the repository from the scope and writes a PropertiesUpdates entry
 * whose text comes from ToString. It returns no event response.
 */
using Autofac;
using Serilog;
using Zenlaria.Database.Repository.Workflow.Interfaces;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Workflow;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Zenlaria.Shared.Api.Models.User;
using Zenlaria.Shared.Workflow.Models;
using Zenlaria.Shared.Workflow.Models.DataProviders;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components
{
	/// <summary>
	/// An event that handles properties changed in the DocumentVerificationStep.
	/// </summary>
	[Serializable]
	public class DocumentVerificationStepPropertiesChangedEvent : ComponentEventHandler
	{
		/// <summary>
		/// Gets or sets the new verification status.
		/// </summary>
		public YesNoType? NewVerificationStatus { get; set; }

		/// <inheritdoc/>
		public override string ToString()
		{
			return $"Document verification step completion status set to: {this.NewVerificationStatus}";
		}

		/// <inheritdoc/>
		protected override Task<IEventResponse?> ProcessComponentEvent(ILifetimeScope scope, ILogger logger, uint companyId, UserId userId, IWorkflow workflow, Guid? componentGuid, IWorkflowComponent component, string ipAddress)
		{
			var workflowId = workflow.Id;

			// Any other component type throws here, before the step is changed or anything is
			// logged.
			if (component is not DocumentVerificationStep documentVerificationStep)
			{
				throw new ArgumentException(nameof(componentGuid), $"Component with guid {componentGuid} in workflow id {workflowId} is not of type DocumentVerificationStep.");
			}

			// The nullable value is copied as it is, so an event carrying null sets the step's
			// status to null.
			documentVerificationStep.VerificationStatus = this.NewVerificationStatus;
			var workflowRepository = scope.Resolve<IWorkflowRepository>();
			// The entry is stamped with the UTC time of handling and records the event's new
			// value, not the step's earlier one.
			workflowRepository.AddActivityLog(workflowId, companyId, DateTime.UtcNow, userId, componentGuid, WorkflowConfiguration.GetDisplayName(component), ActivityCategory.PropertiesUpdates, this.ToString(), ipAddress);

			return Task.FromResult<IEventResponse?>(null);
		}
	}
}
