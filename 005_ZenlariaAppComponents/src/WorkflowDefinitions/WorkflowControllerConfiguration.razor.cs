/*
 * Base for Blazor components that configure a workflow controller, loading at initialization the
 * details the workflow configuration declares for the bound controller's runtime type.
 */
using Microsoft.AspNetCore.Components;
using System.Collections.Generic;
using System.Linq;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.App.Components.WorkflowDefinitions
{    
    public abstract class WorkflowControllerConfiguration<T> : ComponentBase where T : IWorkflowController
    {
        [Parameter]
        public T Controller { get; set; }

        [Parameter]
        public WorkflowDefinition Parent { get; set; } = new WorkflowDefinition();

        private List<string> workflowDetails = new List<string>();

        protected override void OnInitialized()
        {               
            base.OnInitialized();
            // Controller must be set before initialization because its runtime type's full name is
            // matched; entries without a component are skipped, and only the first match counts.
            List<string> providedDetails = WorkflowConfiguration.GetComponentConfigurationInformation()
                .Where(x => x.WorkflowComponentType == WorkflowComponentType.Controller && x.WorkflowComponent?.FullName == Controller.GetType().FullName)
                .Select(x => x.ProvidedDetails)
                .FirstOrDefault();

            // When nothing matches, FirstOrDefault yields null and the list stays empty.
            if (providedDetails != null)
            {
                workflowDetails.AddRange(providedDetails);
            }
        }}
}
