/*
 * Bundles what an editor needs for one configurable property of a workflow component: the
 * component, the property, the element id, the label text, the label CSS class and key/value list
 * data.
 */
using System.Collections.Generic;
using System.Linq;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;

using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.App.Components.WorkflowDefinitions
{
    public class EditingComponentInformation
    {
        public EditingComponentInformation(IWorkflowComponent editingComponent, ConfigurableProperty property, string elementId, string labelValue, IDictionary<string, string> listData, string labelCssClass)
        {
            EditingComponent = editingComponent;
            Property = property;
            ElementId = elementId;
            LabelValue = labelValue;
            // Copies the given pairs into a new dictionary, inserted in key order, so later
            // changes to the caller's dictionary don't show here; keys "b" and "a" are added as
            // "a" then "b".
            ListData = listData.OrderBy(x => x.Key).ToDictionary();
            LabelCSSClass = labelCssClass;
        }
        public IWorkflowComponent      EditingComponent { get; set; }
        public ConfigurableProperty    Property         { get; set; }
        public string                  ElementId        { get; set; }
        public string                  LabelValue       { get; set; }
        public IDictionary<string,string>  ListData       { get; set; }
        public string                  LabelCSSClass    { get; set; }
    }
}
