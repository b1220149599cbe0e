using System.Reflection;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Workflow;
using Zenlaria.Shared.Workflow.Models;


namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration
{
    /// <summary>
    /// Encapsulates the component property for workflow.
    /// </summary>
    public class ConfigurableProperty
    {
        /// <summary>
        /// Gets or sets the property name that cooresponds to the display title.
        /// </summary>
        public string PropertyName { get; set; } = String.Empty;


        /// <summary>
        /// Gets or sets the title to display on the property.
        /// </summary>
        public string PropertyText { get; set; } = String.Empty;


        /// <summary>
        /// Gets or sets the type of display style that should be used.
        /// </summary>
        public ConfigurablePropertyDisplayType? DisplayType { get; set; }


        /// <summary>
        /// Gets or sets the value type for the given property value.
        /// </summary>
        public Type? ValueType { get; set;}


        /// <summary>
        /// Gets or sets the conditions operators that can be available for this property.
        /// </summary>
        public WorkflowConditionOperators? ConditionOperators {get ;set ;}


        /// <summary>
        /// Gets or sets the property info for the operators.
        /// </summary>
        public PropertyInfo? OperatorPropertyInfo { get;set; }


        /// <summary>
        /// Gets or sets the type for the list of custom enums that you want to retrieve.
        /// </summary>
        public Type? ListEnumType { get; set; }
        

        /// <summary>
        /// Gets or sets the custom field category.
        /// </summary>
        public CustomFieldCategory CustomFieldCategory { get; set; }
        

        /// <summary>
        /// Gets or sets the list selection.
        /// </summary>
        public uint? ListSelection { get; set; }


        /// <summary>
        /// Gets or sets the table name, used for harvesting list data and displaying it.
        /// </summary>
        public string TableName { get; set; } = String.Empty;


        /// <summary>
        /// Gets or sets the property info.
        /// </summary>
        public PropertyInfo? PropertyInfo { get; set; }


        /// <summary>
        /// Gets or sets a value indicating whether of the resulting property has a subject associated with it.
        /// </summary>
        public bool HasSubject { get; set; }
    }
}
