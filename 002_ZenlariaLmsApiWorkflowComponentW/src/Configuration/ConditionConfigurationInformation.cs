using Newtonsoft.Json;


namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration
{
    /// <summary>
    /// Encapsulates information associated with a workflow definition condition.
    /// </summary>
    public class ConditionConfigurationInformation
    {
        /// <summary>
        /// Gets or sets the name by which this type will be serialized.
        /// </summary>
        public string SerializedTypeName { get; set; } = String.Empty;


        /// <summary>
        /// Gets or sets the condition this information is about.
        /// </summary>
        public Type? WorkflowCondition { get; set; }


        /// <summary>
        /// Gets or sets the title of the component.
        /// </summary>
        public string ConditionTitle { get; set; } = String.Empty;


        /// <summary>
        /// Gets or sets the description of the component.
        /// </summary>
        public string ConditionDescription { get; set; } = String.Empty;


        /// <summary>
        /// Gets or sets the properties that are configurable for a given
        /// workflow component.
        /// </summary>
        public List<ConfigurableProperty> ConfigurableProperies { get; set; } = new List<ConfigurableProperty>();
    }
}
