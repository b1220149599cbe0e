/*
 * Marks a component property as published so that workflow conditions can refer to it.
 * WorkflowConfiguration reads this attribute only on writable properties of component types that
 * implement IPublishProperties; on any other type it is ignored.
 */
using Zenlaria.Lms.Api.Enumeration.Workflow;
using Zenlaria.Shared.Workflow.Models;


namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration
{
    /// <summary>
    /// The constructor takes the key first and the name token second, the reverse of
    /// PublishedProperty's constructor. Any code that copies these values across has to map them by
    /// name, not by position.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class PublishedPropertyAttribute : Attribute
    {
        /// <summary>
        /// Constructs a new attribute instance.
        /// </summary>
        /// <param name="propertyKey"></param>
        /// <param name="propertyNametoken"></param>
        /// <param name="possibleOperators"></param>
        /// <param name="inputType"></param>
        public PublishedPropertyAttribute(string propertyKey, string propertyNametoken, WorkflowConditionOperators possibleOperators, ConfigurablePropertyDisplayType inputType)
        {
            PropertyKey = propertyKey;
            PropertyNameToken = propertyNametoken;
            PossibleOperators = possibleOperators;
            PropertyInputType = inputType;
        }

        public string PropertyNameToken { get; set; }
        public string PropertyKey { get; set; }
        public WorkflowConditionOperators PossibleOperators { get; set; }
        public ConfigurablePropertyDisplayType PropertyInputType { get; set; }
    }
}
