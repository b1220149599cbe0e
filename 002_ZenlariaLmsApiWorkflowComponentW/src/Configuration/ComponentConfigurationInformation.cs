using Newtonsoft.Json;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration
{
    /// <summary>
    /// Encapsulates information associated with a workflow definition component.
    /// </summary>
    public class ComponentConfigurationInformation
    {
        /// <summary>
        /// Gets or sets the name by which this type will be serialized.
        /// </summary>
        public string SerializedTypeName { get; set; } = String.Empty;


        /// <summary>
        /// Gets or sets the type for the workflow component.
        /// </summary>
        public Type? WorkflowComponent { get; set; }


        /// <summary>
        /// Gets or sets the title of the component.
        /// </summary>
        public string ComponentTitle { get; set; } = String.Empty;


        /// <summary>
        /// Gets or sets the description of the component.
        /// </summary>
        public string ComponentDescription { get; set; } = String.Empty;


        /// <summary>
        /// Gets or sets the properties that are configurable for a given 
        /// workflow component.
        /// </summary>
        public List<ConfigurableProperty> ConfigurableProperies { get; set; } = new List<ConfigurableProperty>();


        /// <summary>
        /// Gets or sets the list of workflow details that are provided by this workflow component.
        /// </summary>
        public List<string> ProvidedDetails { get; set; } = new List<string>();


        /// <summary>
        /// Gets or sets the type of workflow component.
        /// </summary>
        public WorkflowComponentType? WorkflowComponentType { get; set; }


        /// <summary>
        /// Gets or sets the set of information that is published for this given component
        /// that within the workflow definition can be utilized within a condition.
        /// </summary>
        public List<PublishedProperty> PublishedProperties { get; set; } = new List<PublishedProperty>();


        /// <summary>
        /// Gets or sets a value indicating whether if the component is hidden.
        /// </summary>
        public bool IsHidden { get; set; }
    }
}
