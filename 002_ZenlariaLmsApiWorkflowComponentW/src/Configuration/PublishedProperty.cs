/*
 * Holds what conditions in a workflow definition need in order to refer to one component property
 * marked with PublishedPropertyAttribute. It carries the attribute's key, name token, allowed
 * operators and input type, together with the reflected property and its declared type.
 */
using System.Reflection;
using Zenlaria.Lms.Api.Enumeration.Workflow;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration
{
    public class PublishedProperty
    {
        /// <summary>
        /// Constructs a new instance of the configured property.
        /// </summary>
        /// <param name="propertyNameToken"></param>
        /// <param name="propertyKey"></param>
        /// <param name="propertyType"></param>
        /// <param name="possibleOperators"></param>
        /// <param name="inputType"></param>
        public PublishedProperty(string propertyNameToken, string propertyKey, Type propertyType, WorkflowConditionOperators possibleOperators, ConfigurablePropertyDisplayType inputType, PropertyInfo propertyInfo)
        {
            // The name token comes first and the key second, which is the reverse of
            // PublishedPropertyAttribute's constructor. WorkflowConfiguration passes these by
            // position, so swapping the parameters here would silently swap the two values.
            PropertyNameToken = propertyNameToken;
            PropertyKey = propertyKey;
            PropertyType = propertyType;
            PossibleOperators = possibleOperators;
            PropertyInputType = inputType;
            PropertyInfo = propertyInfo;
        }


        public string PropertyNameToken { get; set; }
        public string PropertyKey { get; set; }
        public Type PropertyType { get; set; }
        public PropertyInfo PropertyInfo { get; set; }
        public ConfigurablePropertyDisplayType PropertyInputType { get; set; }
        public WorkflowConditionOperators PossibleOperators { get; set; }
        
    }
}
