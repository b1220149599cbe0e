using System.Text.Json.Serialization;
using Flurl.Http;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Workflow;
using Zenlaria.Lms.Api.Utility;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Conditions;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components
{
	/// <summary>
	/// A step to verify a generic data input.
	/// </summary>
	[Serializable]
	[WorkflowConfiguration("workflow_steps_generic_data_input", "A step that allows for generic data input")]
	public class GenericDataInputStep : WorkflowStep, IPublishProperties
	{
		/// <summary>
		/// This key is shared by the PublishedProperty attribute and GetPublishedPropertyData. Both
		/// must stay equal for conditions on AnswerValue to find the value.
		/// </summary>
		private const string AnswerValuePublishedKey = "AnswerValue";

		private string genericValue = string.Empty;
		private string customFieldText = string.Empty;
		private YesNoType? genericValueVerified;

		/// <summary>
		/// Gets or sets the Expected Generic DataInput value.
		/// </summary>
		[ConfigurableProperty("workflow_definition_defails_checklist_step_status", ConfigurablePropertyDisplayType.TextBox)]
		public uint? ExpectedGenericDataInputValue { get; set; }

		/// <summary>
		/// Gets or sets the LabelText for the Generic Input Step Front End.
		/// </summary>
		[ConfigurableProperty("workflow_definition_details_multichecklist_label_header", ConfigurablePropertyDisplayType.TextBox, "")]
		public List<MultiLingualValue>? LabelText { get; set; } = [];

		/// <summary>
		/// Gets or sets the UI mapping topic.
		/// </summary>
		[ConfigurableProperty("workflow_definition_details_topic", ConfigurablePropertyDisplayType.DropDownList, ListEnumType = typeof(TopicList))]
		public TopicList Topic { get; set; }

		/// <summary>
		/// Gets or sets the data type.
		/// </summary>
		[ConfigurableProperty("workflow_definition_details_datatype", ConfigurablePropertyDisplayType.DropDownList)]
		public uint? DataType { get; set; }

		/// <summary>
		/// Gets or sets the custom field to map results to when DataType is 1.
		/// </summary>
		[ConfigurableProperty("workflow_definition_details_customfields", ConfigurablePropertyDisplayType.DropDownList, "custom_field")]
		public uint? CustomField { get; set; }

		/// <summary>
		/// Gets or sets the Checklist Step operator.
		/// </summary>
		[OperatorFor(nameof(ExpectedGenericDataInputValue), WorkflowConditionOperators.Equals)]
		public WorkflowConditionOperators ChecklistStepOperator { get; set; }

		/// <summary>
		/// Gets or sets or sets the answer value.
		/// </summary>
		[PublishedProperty(AnswerValuePublishedKey, "workflow_definition_genericdatainput_property_answervalue", WorkflowConditionOperators.Contains | WorkflowConditionOperators.Equals | WorkflowConditionOperators.RegexMatch, ConfigurablePropertyDisplayType.TextBox)]
		public string AnswerValue { get; set; }

		/// <summary>
		/// Gets or sets the custom text.
		/// </summary>
		public string? CustomFieldText
		{
			get { return this.customFieldText; }
			set { this.customFieldText = value; }
		}

		/// <summary>
		/// Gets or sets the generic value.
		/// </summary>
		public string GenericValue
		{
			get { return this.genericValue; }
			set { this.genericValue = value; }
		}

		/// <summary>
		/// Gets or sets the verification status.
		/// </summary>
		public YesNoType? VerificationStatus
		{
			get
			{
				return this.genericValueVerified;
			}

			set
			{
				this.genericValueVerified = value;
				// StepComplete becomes true for Yes, NotApplicable and null. Only No clears it.
				this.StepComplete = value != YesNoType.No;
				// PropertiesUpdated then recomputes StepComplete from GenericValue and the
				// verification status, so No still leaves the step incomplete.
				this.PropertiesUpdated();
			}
		}

		/// <inheritdoc/>
		public override WorkflowStepStatus Status
		{
			get
			{
				// Status depends only on the verification status, not on StepComplete or
				// GenericValue. A null status counts as incomplete.
				if (this.genericValueVerified == YesNoType.Yes || this.genericValueVerified == YesNoType.NA)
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
		/// Updates the step completion based on the generic value.
		/// </summary>
		public void PropertiesUpdated()
		{
			// A null or empty GenericValue, or a verification status of No, marks the step
			// incomplete, and any other text marks it complete.
			this.StepComplete = this.GenericValue != null && this.GenericValue != string.Empty && this.genericValueVerified != YesNoType.No;
			this.UpdateStep();
		}

		/// <inheritdoc/>
		public override void Finish()
		{
			// Nothing is saved unless both a data accessor and instance properties are present.
			if ((this.DataAccessor != null) && (this.InstanceProperties != null))
			{
				// Only DataType 1 maps to a custom field. The saved text is CustomFieldText, not
				// GenericValue.
				if (this.DataType == 1)
				{
					if (CustomField != null)
					{
						this.DataAccessor.SaveCustomFieldValues(this.InstanceProperties.CompanyId, this.InstanceProperties.CustomerId, this.InstanceProperties.UserId, CustomField.Value, this.customFieldText);
					}
				}
			}
		}

		/// <inheritdoc/>
		public Dictionary<string, string> GetPublishedPropertyData()
		{
			var rtnValue = new Dictionary<string, string>();
			// A null value is published as an empty string, so the key is always present for
			// conditions.
			if (this.genericValue != null)
			{
				rtnValue.Add(AnswerValuePublishedKey, this.genericValue.ToString());
			}
			else
			{
				rtnValue.Add(AnswerValuePublishedKey, string.Empty);
			}
			return rtnValue;
		}
	}
}
