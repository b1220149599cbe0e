/*
 * Applies employment and income verification flags and the last pay stub date to an
 * EmploymentAndIncomeVerificationStep, copying only the values that differ from the step's current
 * ones. Each changed value becomes a label and value pair, and the pairs are joined into a single
 * PropertiesUpdates entry in the workflow activity log. The component type is checked first, and
 * the step is updated before the log entry is written. No event response is returned.
 */
using System.Text;
using System.Text.Json.Serialization;
using Autofac;
using Newtonsoft.Json;
using Serilog;
using Zenlaria.Database.Repository.Workflow.Interfaces;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Workflow;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Zenlaria.Shared.Api.Models.User;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components
{
	/// <summary>
	/// An event that handles properties changed in the EmploymentAndIncomeVerificationStep.
	/// </summary>
	[Serializable]
	public class EmploymentAndIncomeVerificationChangedEvent : ComponentEventHandler
	{
		/// <summary>
		/// Gets or sets the new verification status.
		/// </summary>
		public WorkflowStepEmploymentAndIncomeVerification VerificationFlags { get; set; }

		/// <inheritdoc/>
		public override string ToString()
		{
			// ToString names four of the flags. ProcessComponentEvent does not use it and builds
			// its log text from the values that changed.
			return $"Employment And Income Verification step properties verification status set to: Income Source: {this.VerificationFlags.IsIncomeSourceVerified}, Pay Frequency: {this.VerificationFlags.IsPayFrequencyVerified}, Pay Date: {this.VerificationFlags.IsPaydateVerified}, Pay Amount: {this.VerificationFlags.IsPayAmountVerified}";
		}

		/// <inheritdoc/>
		protected override Task<IEventResponse?> ProcessComponentEvent(ILifetimeScope scope, ILogger logger, uint companyId, UserId userId, IWorkflow workflow, Guid? componentGuid, IWorkflowComponent component, string ipAddress)
		{
			var workflowId = workflow.Id;

			if (component is not EmploymentAndIncomeVerificationStep employmentAndIncomeVerificationStep)
			{
				// A component of the wrong type throws before any flag is touched.
				throw new ArgumentException(nameof(componentGuid), $"Component with guid {componentGuid} in workflow id {workflowId} is not of type EmploymentAndIncomeVerificationStep.");
			}

			// Each entry holds a label and a display value for one changed property, added in the
			// order the checks below run.
			List<(string, string)> activityItems = [];

			// Comparing before assigning means an unchanged value neither runs the step's setter,
			// which calls UpdateStep, nor shows up in the log text.
			if (employmentAndIncomeVerificationStep.IsIncomeSourceVerified != this.VerificationFlags.IsIncomeSourceVerified)
			{
				employmentAndIncomeVerificationStep.IsIncomeSourceVerified = this.VerificationFlags.IsIncomeSourceVerified;
				activityItems.Add(("Income Source", this.VerificationFlags.IsIncomeSourceVerified.ToString()));
			}

			if (employmentAndIncomeVerificationStep.ArePayrollDetailsVerified != this.VerificationFlags.ArePayrollDetailsVerified)
			{
				employmentAndIncomeVerificationStep.ArePayrollDetailsVerified = this.VerificationFlags.ArePayrollDetailsVerified;
				activityItems.Add(("Payroll Details", this.VerificationFlags.ArePayrollDetailsVerified.ToString()));
			}

			if (employmentAndIncomeVerificationStep.IsPayFrequencyVerified != this.VerificationFlags.IsPayFrequencyVerified)
			{
				employmentAndIncomeVerificationStep.IsPayFrequencyVerified = this.VerificationFlags.IsPayFrequencyVerified;
				activityItems.Add(("Pay Frequency", this.VerificationFlags.IsPayFrequencyVerified.ToString()));
			}

			// The event model spells this flag IsPaydateVerified and the step spells it
			// IsPayDateVerified. This block copies one to the other.
			if (employmentAndIncomeVerificationStep.IsPayDateVerified != this.VerificationFlags.IsPaydateVerified)
			{
				employmentAndIncomeVerificationStep.IsPayDateVerified = this.VerificationFlags.IsPaydateVerified;
				activityItems.Add(("Pay Date", this.VerificationFlags.IsPaydateVerified.ToString()));
			}

			if (employmentAndIncomeVerificationStep.IsPayAmountVerified != this.VerificationFlags.IsPayAmountVerified)
			{
				employmentAndIncomeVerificationStep.IsPayAmountVerified = this.VerificationFlags.IsPayAmountVerified;
				activityItems.Add(("Pay Amount", this.VerificationFlags.IsPayAmountVerified.ToString()));
			}

			// The comparison is between nullable dates. Null against a date counts as a change,
			// and two nulls count as equal.
			if (employmentAndIncomeVerificationStep.LastPayStubDate != this.VerificationFlags.LastPayStubDate)
			{
				employmentAndIncomeVerificationStep.LastPayStubDate = this.VerificationFlags.LastPayStubDate;
				// A cleared date is logged as an empty value. A set date is written with the
				// MM/dd/yyyy pattern: two-digit month and day, then a four-digit year.
				activityItems.Add(("Last PayStub Date", this.VerificationFlags.LastPayStubDate == null ? "" : this.VerificationFlags.LastPayStubDate.Value.ToString("MM/dd/yyyy")));
			}

			// If only Pay Amount changed to true, the text reads "...status set to: Pay Amount:
			// True". If nothing changed, the text stops at the colon and the entry is still
			// written.
			StringBuilder sb = new StringBuilder();
			sb.Append("Employment And Income Verification step properties verification status set to:");
			foreach ((var item, var itemValue) in activityItems)
			{
				sb.Append($" {item}: {itemValue}");
			}

			var workflowRepository = scope.Resolve<IWorkflowRepository>();
			workflowRepository.AddActivityLog(workflowId, companyId, DateTime.UtcNow, userId, componentGuid, WorkflowConfiguration.GetDisplayName(component), ActivityCategory.PropertiesUpdates, sb.ToString(), ipAddress);

			return Task.FromResult<IEventResponse?>(null);
		}
	}
}
