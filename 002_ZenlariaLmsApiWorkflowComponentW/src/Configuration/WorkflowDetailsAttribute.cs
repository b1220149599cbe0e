using Zenlaria.Shared.Workflow.Models;


namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration
{
    /// <summary>
    /// Allows a workflow controller to declare which details it provides.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public class WorkflowDetailsAttribute : Attribute
    {
        /// <summary>
        /// Gets or sets the details the controller provides.
        /// </summary>
        public string WorkflowDetail { get; set; } = string.Empty;


        /// <summary>
        /// Initializes a new instance of the <see cref="WorkflowDetailsAttribute" /> class.
        /// </summary>
        /// <param name="workflowDetail"></param>
        public WorkflowDetailsAttribute(string workflowDetail)
        {
            // Each value is a detail key, such as those in WorkflowDetailItems; a controller may
            // carry several of these attributes.
            WorkflowDetail = workflowDetail;
        }
    }
}
