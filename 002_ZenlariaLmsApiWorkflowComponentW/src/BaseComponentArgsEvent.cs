using System;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow
{
    /// <summary>
    /// Event that is sent when component included property changes
    /// </summary>
    public class ComponentIncludedChanged : IWorkflowComponentEvent
    {
        public uint WorkflowId { get; set; }
        public Guid? OriginatingEventGuid { get; set; }
        public Guid ComponentId { get; set; }
        /// <summary>
        /// The value the included property now has; the previous value is not carried.
        /// </summary>
        public bool NewIncludedValue { get; set; }
    }

    /// <summary>
    /// Event that is sent when component workable property changes
    /// </summary>
    public class ComponentWorkableChanged : IWorkflowComponentEvent
    {
        public uint WorkflowId { get; set; }
        public Guid? OriginatingEventGuid { get; set; }
        public Guid ComponentId { get; set; }
        /// <summary>
        /// The value the workable property now has; the previous value is not carried.
        /// </summary>
        public bool NewWorkableValue { get; set; }
    }
}
