using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using System.Reflection;
using Zenlaria.App.Components.Component;
using Zenlaria.App.Components.Enumeration;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.App.Components.WorkflowDefinitions
{
    /// <summary>
    /// Edits a condition-typed property of a workflow component inside a collapsible header,
    /// passing the cascaded definition to the condition editor.
    /// </summary>
    public class ConfigurablePropertyCondition : ComponentBase
    {
        private bool componentVisible = true;

        /// <summary>
        /// Gets or sets the element Id.
        /// </summary>
        [Parameter]
        public string ElementId { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets a value indicating whether the element is enabled.
        /// </summary>
        [Parameter]
        public bool Enabled { get; set; } = true;

        /// <summary>
        /// Gets or sets the label value.
        /// </summary>
        public string LabelValue { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the component.
        /// </summary>
        [Parameter]
        public IWorkflowComponent Component { get; set; }

        /// <summary>
        /// Gets or sets the configurable property.
        /// </summary>
        [Parameter]
        public ConfigurableProperty ConfigurableProperty { get; set; }

        /// <summary>
        /// Gets or sets the CSS class for the element.
        /// </summary>
        [Parameter]
        public string Class { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the localizer for strings.
        /// </summary>
        [Inject]
        private IStringLocalizer<Lang> Lang { get; set; }

        /// <summary>
        /// Gets or sets the definition of the workflow.
        /// </summary>
        [CascadingParameter]
        public WorkflowDefinition Parent { get; set; }

        /// <summary>
        /// Gets or sets the configurable condition.
        /// </summary>
        public IWorkflowCondition ConfigurableCondition { get; set; }

        /// <inheritdoc/>
        protected override void OnParametersSet()
        {
            if (ConfigurableProperty != null)
            {
                // The label is built from the localised property text followed by a colon, for
                // example "Condition :".
                LabelValue = $"{Lang[ConfigurableProperty.PropertyText]} :";
                var value = ConfigurableProperty.PropertyInfo?.GetValue(Component);

                // A null property value clears the condition shown in the editor.
                if (value != null)
                {
                    ConfigurableCondition = (IWorkflowCondition)value;
                }
                else
                {
                    ConfigurableCondition = null;
                }
            }
        }

        /// <inheritdoc/>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "component");

            builder.OpenComponent<ComponentHeader>(2);
            builder.AddComponentParameter(3, "HeaderType", HeaderType.Component);
            builder.AddComponentParameter(4, "Collapsible", true);
            builder.AddComponentParameter(5, "Enabled", Enabled);
            // Collapse state is kept here, not in the header; collapsing removes the condition
            // editor from the render tree entirely.
            builder.AddComponentParameter(6, "OnToggleCollapse", EventCallback.Factory.Create<bool>(this, () => componentVisible = !componentVisible));
            builder.AddComponentParameter(7, "ChildContent", (RenderFragment)(childBuilder => childBuilder.AddContent(8, LabelValue)));
            builder.CloseComponent();

            if (componentVisible)
            {
                builder.OpenComponent<ComponentConditionConfiguration>(9);
                builder.AddComponentParameter(10, "Enabled", Enabled);
                builder.AddComponentParameter(11, "OnChange", EventCallback.Factory.Create(this, ConditionChanged));
                builder.AddComponentParameter(12, "Definition", Parent);
                builder.AddComponentParameter(13, "Value", ConfigurableCondition);
                // The editor's value is captured locally first; it is written back to the
                // component only when OnChange fires.
                builder.AddComponentParameter(14, "ValueChanged", EventCallback.Factory.Create<IWorkflowCondition>(this, condition => ConfigurableCondition = condition));
                builder.CloseComponent();
            }

            builder.CloseElement();
        }

        /// <summary>
        /// Handles the event when the configurable condition changes.
        /// </summary>
        private void ConditionChanged()
        {
            // The write is skipped when there is no component or no property info, but the
            // definition is still marked as changed.
            if (Component != null)
            {
                if (ConfigurableProperty?.PropertyInfo != null)
                {
                    ConfigurableProperty.PropertyInfo.SetValue(Component, ConfigurableCondition);
                }
            }

            // Marks the definition as changed after every condition edit.
            Parent?.PreventSubmit();
        }
    }
}
