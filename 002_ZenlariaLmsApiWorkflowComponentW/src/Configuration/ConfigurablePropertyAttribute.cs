using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Workflow;


namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration
{
    /// <summary>
    /// Marks a component or condition property as editable in the workflow definition; only
    /// writable properties carrying this attribute are listed by WorkflowConfiguration.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    class ConfigurablePropertyAttribute : Attribute
    {
        /// <summary>
         /// Gets the title of the property.
         /// </summary>
         public string PropertyTitle { get; internal set; }


        /// <summary>
        /// Gets the type of display.
        /// </summary>
        public ConfigurablePropertyDisplayType DisplayType { get; set; } = ConfigurablePropertyDisplayType.TextBox;


        /// <summary>
        /// Gets or sets the type of the override property type so that it does not have to
        /// get the value type from the PropertyInfo.
        /// </summary>
        public Type? OverridePropertyType { get; set; }


        /// <summary>
        /// Gets or sets the custom field category.
        /// </summary>
        public CustomFieldCategory CustomFieldCategory { get; set; }
        

        /// <summary>
        /// Gets or sets the list custom enum being used to retrive the data.
        /// </summary>
        public Type? ListEnumType { get; set; }


        /// <summary>
        /// Gets or sets the table name, used for harvesting list data and displaying it.
        /// </summary>
        public string? TableName { get; set; }


        /// <summary>
        /// Gets or sets a value indicating whether of the resulting property has a subject associated with it.
        /// </summary>
        public bool HasSubject { get; set; }


        /// <summary>
        /// Constructs a new attribute instance.
        /// </summary>
        /// <param name="propertyTitle">The title of the property.</param>
        /// <param name="displayType">The type of display</param>
        public ConfigurablePropertyAttribute(String propertyTitle, ConfigurablePropertyDisplayType displayType)
        {
            // Used for plain inputs, where no list enum or table name is needed.
            PropertyTitle = propertyTitle;
            DisplayType = displayType;
        }


        /// <summary>
        /// Constructs a new attribute instance.
        /// </summary>
        /// <param name="propertyTitle">The title of the property.</param>
        /// <param name="displayType">The type of display</param>
        public ConfigurablePropertyAttribute(String propertyTitle,
                ConfigurablePropertyDisplayType displayType,
                Type listEnumType)
        {
            // Used when the display draws its choices from an enum type.
            PropertyTitle = propertyTitle;
            DisplayType = displayType;
            ListEnumType = listEnumType;
        }


        /// <summary>
        /// Constructs a new attribute instance.
        /// </summary>
        /// <param name="propertyTitle">The title of the property.</param>
        /// <param name="displayType">The type of display</param>
        public ConfigurablePropertyAttribute(String propertyTitle,
                ConfigurablePropertyDisplayType displayType,
                String tableName)
        {
            // Used when the display draws its choices from a named table.
            PropertyTitle = propertyTitle;
            DisplayType = displayType;
            TableName = tableName;
        }
    }
}
