using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using System.Linq.Expressions;
using System.Reflection;
using Telerik.Blazor.Components;
using Telerik.FontIcons;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.App.Components.WorkflowDefinitions
{
    /// <summary>
    /// Single-line text box for one language of a multi-language property; the text is written back
    /// when the box reports a committed change.
    /// </summary>
    public class ConfigurablePropertyTextBox : ComponentBase
    {
        /// <summary>
        /// Gets or sets a value indicating whether the element is enabled.
        /// </summary>
        [Parameter]
        public bool Enabled { get; set; } = true;

        /// <summary>
        /// Gets or sets the element Id.
        /// </summary>
        [Parameter]
        public string Id { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the label value.
        /// </summary>
        [Parameter]
        public string LabelValue { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        [Parameter]
        public string Value { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the CSS class for the element.
        /// </summary>
        [Parameter]
        public string Class { get; set; } = string.Empty;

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
        /// Parent passes through information about the WorkflowDefinition
        /// which integrates this into the Workflow.
        /// </summary>
        [CascadingParameter]
        public WorkflowDefinition Parent { get; set; }

        /// <inheritdoc/>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "label");
            builder.AddAttribute(1, "class", "k-label " + Class);
            builder.AddAttribute(2, "for", Id);
            builder.AddContent(3, LabelValue);
            builder.AddContent(4, " ");
            builder.OpenComponent<TelerikFontIcon>(5);
            builder.AddComponentParameter(6, "Icon", (FontIcon?)FontIcon.Globe);
            builder.AddComponentParameter(7, "Class", "language");
            builder.CloseComponent();
            builder.CloseElement();

            builder.OpenComponent<TelerikTextBox>(8);
            builder.AddComponentParameter(9, "Class", Class);
            builder.AddComponentParameter(10, "Enabled", Enabled);
            builder.AddComponentParameter(11, "Id", Id);
            builder.AddComponentParameter(12, "OnChange", EventCallback.Factory.Create<object>(this, ValueChanged));
            builder.AddComponentParameter(13, "Value", Value);
            // Typing only updates Value locally; the component property is updated once OnChange
            // fires.
            builder.AddComponentParameter(14, "ValueChanged", EventCallback.Factory.Create<string>(this, newValue => Value = newValue));
            builder.AddComponentParameter(15, "ValueExpression", (Expression<Func<string>>)(() => Value));
            builder.CloseComponent();
        }

        private void ValueChanged()
        {
            if (Component != null)
            {
                if (ConfigurableProperty?.PropertyInfo != null)
                {
                    // A null property value is treated as an empty list; nothing is replaced then,
                    // but the empty list is still written back.
                    var values = (List<MultiLingualValue>?)ConfigurableProperty.PropertyInfo.GetValue(Component) ?? [];

                    if (values.Count > 0)
                    {
                        // Without a parent definition the first entry is taken; with one, First
                        // throws if no entry matches the selected language.
                        var value = values.Where(v => Parent == null || v.CultureName.Equals(Parent.SelectedLanguage)).First();
                        int index = values.IndexOf(value);

                        values[index].Value = Value;
                    }

                    // The same list is assigned back so the property setter runs, then the
                    // definition is marked as changed.
                    ConfigurableProperty.PropertyInfo.SetValue(Component, values);
                    Parent?.PreventSubmit();
                }
            }
        }
    }
}
