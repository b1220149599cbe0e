using Zenlaria.Shared.Workflow.Models;


namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration
{
    /// <summary>
    /// Placed on the property that holds the chosen operator, naming the configurable property it
    /// belongs to; GetConditions links the two by matching PropertyName against the configured
    /// property's name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    class OperatorForAttribute : Attribute
    {
        /// <summary>
        /// Constructs a new instance of the attribute.
        /// </summary>
        /// <param name="propertyName">The name of the property the operators are for.</param>
        /// <param name="possibleOperators">The set of operators bitmasked as an enumeration.</param>
        public OperatorForAttribute(string propertyName, WorkflowConditionOperators possibleOperators)
        {
            // PropertyName must match a property name exactly, or the operators are silently not
            // attached.
            PropertyName = propertyName;
            PossibleOperators = possibleOperators;
        }

        public string PropertyName { get; set; }
        public WorkflowConditionOperators PossibleOperators { get; set; }
    }
}
