/*
 * Renders a label with a globe icon and a Telerik rich-text editor for one language's text of a
 * multilingual property. The editor binds to textToUpdate, which is seeded from Value on the first
 * parameter set and whenever Component's DefinitionComponentId changes. Later parent re-renders
 * therefore do not overwrite text the user is typing. Each edit goes through OnEditorValueChanged
 * into ValueChanged, which writes the text into the MultiLingualValue entry for Parent's
 * SelectedLanguage, or into the first entry when there is no Parent. The list is then stored back
 * on the component through reflection.
 */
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
    public class ConfigurablePropertyTextArea : ComponentBase
    {
        private IEnumerable<ZenlariaIconClass.ZenlariaIcon> fontIcons = Enum.GetValues(typeof(ZenlariaIconClass.ZenlariaIcon)).Cast<ZenlariaIconClass.ZenlariaIcon>().ToList();
        /// <summary>
        /// Stays null until the first OnParametersSet, so null also means "not yet loaded".
        /// </summary>
        private string textToUpdate;
        private Guid? definitionComponentId;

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
        protected override void OnParametersSet()
        {
            base.OnParametersSet();

            // Example: switching from a component with one DefinitionComponentId to another
            // reloads the text from Value. A new Value for the same id is ignored, so the text
            // being edited is kept.
            if (textToUpdate == null || definitionComponentId != Component?.DefinitionComponentId)
            {
                definitionComponentId = Component?.DefinitionComponentId;
                textToUpdate = Value;
            }
        }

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

            builder.OpenComponent<TelerikEditor>(8);
            builder.AddComponentParameter(9, "Class", Class);
            builder.AddComponentParameter(10, "Enabled", Enabled);
            builder.AddComponentParameter(11, "Id", Id);
            builder.AddComponentParameter(12, "Value", textToUpdate);
            builder.AddComponentParameter(13, "ValueExpression", (Expression<Func<string>>)(() => textToUpdate));
            builder.AddComponentParameter(14, "ValueChanged", EventCallback.Factory.Create<string>(this, OnEditorValueChanged));
            builder.CloseComponent();
        }

        private void OnEditorValueChanged(string value)
        {
            textToUpdate = value;
            Value = value;

            ValueChanged();
        }


        /// <summary>
        /// Handles the input change for the component.
        /// </summary>
        private void ValueChanged()
        {
            if (Component != null)
            {
                if (ConfigurableProperty?.PropertyInfo != null)
                {
                    // A null property value becomes an empty list. An empty list edits nothing,
                    // but it is still written back below, so a null property ends up holding an
                    // empty list.
                    var values = (List<MultiLingualValue>?)ConfigurableProperty.PropertyInfo.GetValue(Component) ?? [];

                    if (values.Count > 0)
                    {
                        Value = textToUpdate ?? string.Empty;
                        // With a Parent, this picks the first entry whose CultureName equals
                        // SelectedLanguage. Without one, it takes the first entry. For example,
                        // with entries en-US and de-DE and de-DE selected, index is 1.
                        var value = values.Where(v => Parent == null || v.CultureName.Equals(Parent.SelectedLanguage)).First();
                        int index = values.IndexOf(value);

                        // The entry is changed in place, so the list read from the property
                        // already holds the new text before SetValue runs.
                        values[index].Value = Value;
                    }

                    // The same list is assigned back, which calls the property's setter on the
                    // component.
                    ConfigurableProperty.PropertyInfo.SetValue(Component, values);
                    Parent?.PreventSubmit();
                }
            }
        }
    }
}
