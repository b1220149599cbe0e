namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration
{
    /// <summary>
    /// Required on a component or condition class for WorkflowConfiguration to list it; classes
    /// without it are skipped.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    class WorkflowConfigurationAttribute : Attribute
    {
        /// <summary>
        /// Gets or sets the title of the component from an IDP perspective.
        /// </summary>
        public string ComponentTitle { get; internal set; }


        /// <summary>
        /// Gets or sets the description of the component from an IDP perspective.
        /// </summary>
        public string ComponentDescription { get; internal set; }


        /// <summary>
        /// Gets or sets a value indicating whether if the component should be hidden.
        /// </summary>
        public bool IsHidden { get; internal set; }


        /// <summary>
        /// Initializes a new instance of the <see cref="WorkflowConfigurationAttribute" /> class.
        /// </summary>
        /// <param name="componentTitle">The title of the component.</param>
        /// <param name="componentDescription">The description of the component.</param>
        public WorkflowConfigurationAttribute(string componentTitle, string componentDescription)
        {
            ComponentTitle = componentTitle;
            ComponentDescription = componentDescription;
            // Components are visible unless the three-argument constructor says otherwise.
            IsHidden = false;
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="WorkflowConfigurationAttribute" /> class.
        /// </summary>
        /// <param name="componentTitle">The title of the component.</param>
        /// <param name="componentDescription">The description of the component.</param>
        /// <param name="isHidden">Whether if the component should be hidden.</param>
        public WorkflowConfigurationAttribute(string componentTitle, string componentDescription, bool isHidden)
        {
            ComponentTitle = componentTitle;
            ComponentDescription = componentDescription;
            IsHidden = isHidden;
        }
    }
}
