using System.Text.Json.Serialization;
using Zenlaria.Abstractions;
using Zenlaria.Lms.Api.Enumeration.Workflow;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Zenlaria.Shared.Workflow.Models;
using Zenlaria.Shared.Workflow.Models.DataProviders;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components
{
    /// <summary>
    /// A step to verify employment and income.
    /// </summary>
    [Serializable]
    [WorkflowConfiguration("workflow_definition_component_step_employment_and_income_verification", "A step to verify employment and income.")]
    public class EmploymentAndIncomeVerificationStep : WorkflowStep, IRequestData
    {
        /// <summary>
        /// These fields are excluded from JSON, so only the public properties are serialized. Their
        /// setters, and so UpdateStep, then run when the step is deserialized.
        /// </summary>
        [JsonIgnore]
        private bool isIncomeSourceVerfied;

        [JsonIgnore]
        private bool arePayrollDetailsVerified;

        [JsonIgnore]
        private bool isPayFrequencyVerified;

        [JsonIgnore]
        private bool isPayDateVerified;

        [JsonIgnore]
        private bool isPayAmountVerified;

        [JsonIgnore]
        private DateTime? lastPayStubDate;

        /// <inheritdoc/>
        public override WorkflowStepStatus Status
        {

            get
            {
                // The pay stub date counts as satisfied unless a condition exists and evaluates
                // true. With no condition configured, the date is never required.
                bool lastpaystubtest = true;
                if (this.LastPayStubRequiredCondition != null)
                {
                    if (this.LastPayStubRequiredCondition.EvaluateCondition())
                    {
                        lastpaystubtest = this.LastPayStubDate.HasValue;
                    }
                }
                // ArePayrollDetailsVerified is not part of completion. Only the four individual
                // flags and the pay stub check decide it.
                if (this.IsIncomeSourceVerified && this.IsPayFrequencyVerified && this.IsPayDateVerified && this.IsPayAmountVerified && lastpaystubtest)
                {
                    return WorkflowStepStatus.Complete;
                }
                else
                {
                    return WorkflowStepStatus.Incomplete;
                }
            }
        }

        /// <summary>
        /// Gets or sets if the Income Source is verified.
        /// </summary>
        public bool IsIncomeSourceVerified
        {
            get
            {
                return this.isIncomeSourceVerfied;
            }

			// Every setter calls UpdateStep, so a single batch of changes triggers one update per
			// property set.
			set
			{
				this.isIncomeSourceVerfied = value;
				this.UpdateStep();
			}
		}

        /// <summary>
        /// Gets or sets if the payroll details are verified.
        /// </summary>
        public bool ArePayrollDetailsVerified
        {
            get
            {
                return this.arePayrollDetailsVerified;
            }

			set
			{
				this.arePayrollDetailsVerified = value;
				this.UpdateStep();
			}
        }

		/// <summary>
		/// Gets or sets if the Pay Frequency is verified.
		/// </summary>
		public bool IsPayFrequencyVerified
		{
			get
			{
				return this.isPayFrequencyVerified;
			}

			set
			{
				this.isPayFrequencyVerified = value;
				this.UpdateStep();
			}
		}

		/// <summary>
		/// Gets or sets if the Pay Date is verified.
		/// </summary>
		public bool IsPayDateVerified
		{
			get
			{
				return this.isPayDateVerified;
			}

			set
			{
				this.isPayDateVerified = value;
				this.UpdateStep();
			}
		}

		/// <summary>
		/// Gets or sets if the Pay Amount is verified.
		/// </summary>
		public bool IsPayAmountVerified
		{
			get
			{
				return this.isPayAmountVerified;
			}

			set
			{
				this.isPayAmountVerified = value;
				this.UpdateStep();
			}
		}

		/// <summary>
		/// Gets or sets the LastPayStub Date.
		/// </summary>
		public DateTime? LastPayStubDate
        {
            get
            {
                return this.lastPayStubDate;
            }

			set
			{
				this.lastPayStubDate = value;
				this.UpdateStep();
			}
        }

        /// <summary>
        /// Gets or sets the rule for if an employees Last Pay Stub date is required.
        /// </summary>
        [ConfigurableProperty("component_step_employment_and_income_verification_lastpaystub_required", ConfigurablePropertyDisplayType.Condition)]
        public IWorkflowCondition? LastPayStubRequiredCondition { get; set; }

        /// <inheritdoc/>
        public override void ConfigureComponent()
        {
            base.ConfigureComponent();
            if (this.LastPayStubRequiredCondition != null)
            {
                // The condition receives this step's instance properties before it is configured,
                // so it evaluates against the same customer context.
                this.LastPayStubRequiredCondition.InstanceProperties = this.InstanceProperties;
                this.LastPayStubRequiredCondition.ConfigureComponent();
            }
        }

		/// <summary>
		/// Updates the IsPayrollDetailsVerified to include all Pay details
		/// </summary>
		public void UpdatePayrollDetails()
		{
			// Setting payroll details to verified marks all three pay flags. Clearing it leaves
			// them as they are.
			if (this.ArePayrollDetailsVerified)
			{
				IsPayFrequencyVerified = true;
				IsPayDateVerified = true;
				IsPayAmountVerified = true;
			}

			UpdateStep();
		}

		/// <summary>
		/// Updates the top level Payroll Details step based on it's sub properties
		/// </summary>
		public void UpdatePayFrequency()
		{
			// The summary flag is true only when all three pay flags are true. For example,
			// frequency and date verified but amount not gives false.
			ArePayrollDetailsVerified = IsPayFrequencyVerified && IsPayDateVerified && IsPayAmountVerified;
			UpdateStep();
		}

		/// <summary>
		/// Updates the top level Payroll Details step based on it's sub properties
		/// </summary>
		public void UpdatePayDate()
		{
			ArePayrollDetailsVerified = IsPayFrequencyVerified && IsPayDateVerified && IsPayAmountVerified;
			UpdateStep();
		}

		/// <summary>
		/// Updates the top level Payroll Details step based on it's sub properties
		/// </summary>
		public void UpdatePayAmount()
		{
			ArePayrollDetailsVerified = IsPayFrequencyVerified && IsPayDateVerified && IsPayAmountVerified;
			UpdateStep();
		}

		/// <inheritdoc/>
		protected override List<IWorkflowCondition> GetAdditionalConditions()
        {
            List<IWorkflowCondition> rtnValue = [];
            if (this.LastPayStubRequiredCondition != null)
            {
                rtnValue.Add(this.LastPayStubRequiredCondition);
            }
            return rtnValue;
        }

        /// <inheritdoc/>
        public void Request(IRequestBuilder requestBuilder)
        {
            // Missing instance properties fall back to 0 for both company and customer.
            requestBuilder.Request(new CustomerArgs() { CompanyId = this.InstanceProperties?.CompanyId ?? 0, CustomerId = this.InstanceProperties?.CustomerId ?? 0 }).Receive<CustomerEmployer>(response =>
            {
                // A null response leaves the step unchanged and skips UpdateStep.
                if (response == null)
                {
                    return;
                }

                // An existing date is only overwritten when the response carries one. A response
                // without a date never clears it.
                if (response.LastPayStubDate.HasValue)
                {
                    this.LastPayStubDate = response.LastPayStubDate.Value;
                }

                this.UpdateStep();
            });
        }
    }
}
