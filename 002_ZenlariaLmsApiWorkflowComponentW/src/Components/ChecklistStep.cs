/*
 * Defines a single yes/no checklist step whose answer is published for workflow conditions.
 * Setting AnswerValue marks the step complete whenever any answer is present, clears completion
 * when the answer is null, and then calls UpdateStep. The expected status id, paired with an
 * Equals operator, plus the header text, description and allowed answer set are exposed as
 * configurable properties.
 */
using System;
using System.Collections.Generic;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Conditions;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Zenlaria.Shared.Workflow.Models;
using ConfigurablePropertyDisplayType = Zenlaria.Lms.Api.Enumeration.Workflow.ConfigurablePropertyDisplayType;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components
{
    [Serializable]
    [WorkflowConfigurationAttribute("workflow_definition_component_step_checklist", "A simple step indicating if a user has completed the provided task.")]
    public class ChecklistStep : WorkflowStep, IPublishProperties
    {
        /// <summary>
        /// The same key names the published property attribute and the dictionary entry, so
        /// condition lookups and published data stay matched.
        /// </summary>
        private const string AnswerValuePublishedKey = "AnswerValue";

        #region ConfigurableProperties
        [ConfigurableProperty("workflow_definition_defails_checklist_step_status",
            ConfigurablePropertyDisplayType.TextBox)]
        public uint ExpectedChecklistStatusId { get; set; } = 0;

        /// <summary>
        /// Links this operator to ExpectedChecklistStatusId, with Equals as the operator given in
        /// the attribute.
        /// </summary>
        [OperatorFor(nameof(ExpectedChecklistStatusId), WorkflowConditionOperators.Equals)]
        public WorkflowConditionOperators ChecklistStepOperator { get; set; }

        [ConfigurableProperty("workflow_definition_defails_checklist_text_header",
            ConfigurablePropertyDisplayType.TextBox)]
        public List<MultiLingualValue> CheckListText { get; set; } = new List<MultiLingualValue>();

        [ConfigurableProperty("workflow_definition_defails_description_header", ConfigurablePropertyDisplayType.TextArea)]
        public List<MultiLingualValue> Description { get; set; } = new List<MultiLingualValue>();

        [ConfigurableProperty("workflow_definition_defails_answer_type_header",
            ConfigurablePropertyDisplayType.DropDownList, typeof(YesNoButtonGroupOption))]
        public YesNoButtonGroupOption? AnswerType { get; set; } = YesNoButtonGroupOption.YesOnly;
        #endregion ConfigurableProperties

        #region PublishedProperties
        
        private YesNoType? answerValue;
        [PublishedProperty(AnswerValuePublishedKey, "workflow_definition_checklist_property_answervalue",
            WorkflowConditionOperators.Equals, ConfigurablePropertyDisplayType.DropDownList)]
        public YesNoType? AnswerValue
        {
            get => answerValue;
            set
            {
                 // The field and StepComplete are both set before UpdateStep runs through
                 // OnChecklistStatusChanged, so the update sees the new completion state.
                 answerValue = value;
                 StepComplete = answerValue.HasValue;
                 OnChecklistStatusChanged(value);
            }
        }

        /// <summary>
        /// Aliases StepComplete; setting it changes completion without touching AnswerValue.
        /// </summary>
        public bool ChecklistComplete
        {
            get { return StepComplete; }
            set { StepComplete = value; }
        }

        /// <summary>
        /// When AnswerValue is null, Nullable's ToString yields an empty string for the published
        /// value.
        /// </summary>
        public Dictionary<string, string> GetPublishedPropertyData()
        {
            return new Dictionary<string, string>
            {
                {AnswerValuePublishedKey, AnswerValue.ToString() }
            };
        }
        #endregion PublishedProperties

        #region Conditions/ActionItems

        #endregion Conditions/ActionItems

        #region Properties

        #endregion Properties
        #region Constructors
        public ChecklistStep()
        {
        }
        #endregion Constructors

        #region Methods
        /// <summary>
        /// The new value is not used; every change simply triggers UpdateStep.
        /// </summary>
        private void OnChecklistStatusChanged(YesNoType? value)
        {
            UpdateStep();
        }
        #endregion Methods
    }
}
