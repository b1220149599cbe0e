using Autofac;
using Serilog;
using Zenlaria.Database.Repository.Workflow.Interfaces;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Workflow;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Conditions;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Zenlaria.Shared.Api.Models.User;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components
{
	/// <summary>
	/// An event that handles properties changed in the GenericDataInputStep.
	/// </summary>
	[Serializable]
	public class GenericDataInputStepPropertiesChangedEvent : ComponentEventHandler
	{
		/// <summary>
		/// Gets or sets the new verification status.
		/// </summary>
		public YesNoType? NewVerificationStatus { get; set; }

		/// <summary>
		/// Gets or sets the value entered by the user.
		/// </summary>
		public string? GenericValue { get; set; }

		/// <summary>
		/// Gets or sets the custom user entered text.
		/// </summary>
		public string? CustomFieldText { get; set; }

		/// <inheritdoc/>
		public override string ToString()
		{
			return $"Genric Verification step completion status set to: {this.NewVerificationStatus}";
		}

		/// <inheritdoc/>
		protected override Task<IEventResponse?> ProcessComponentEvent(ILifetimeScope scope, ILogger logger, uint companyId, UserId userId, IWorkflow workflow, Guid? componentGuid, IWorkflowComponent component, string ipAddress)
		{
			var workflowId = workflow.Id;

			if (component is not GenericDataInputStep genericDataInputStep)
			{
				throw new ArgumentException(nameof(componentGuid), $"Component with guid {componentGuid} in workflow id {workflowId} is not of type GenericDataInputStep.");
			}

			// These setters only store the values and do not recalculate completion.
			genericDataInputStep.GenericValue = this.GenericValue;
			genericDataInputStep.CustomFieldText = this.CustomFieldText;
			// Status is set last. Its setter on GenericDataInputStep recalculates StepComplete
			// through PropertiesUpdated, which then reads the new GenericValue assigned above.
			genericDataInputStep.VerificationStatus = this.NewVerificationStatus;

			var workflowRepository = scope.Resolve<IWorkflowRepository>();
			// The log records only the status from ToString. The entered value and the custom text
			// are not included.
			workflowRepository.AddActivityLog(workflowId, companyId, DateTime.UtcNow, userId, componentGuid, WorkflowConfiguration.GetDisplayName(component), ActivityCategory.PropertiesUpdates, this.ToString(), ipAddress);

			return Task.FromResult<IEventResponse?>(null);
		}
	}
}
