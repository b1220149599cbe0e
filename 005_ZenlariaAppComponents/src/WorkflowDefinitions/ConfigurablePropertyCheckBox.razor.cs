/*
 * Renders a localized label and a yes/no button group that edits one boolean property of a
 * workflow component through reflection. SetValues reads the property from Component through
 * ConfigurableProperty.PropertyInfo, both on initialization and on every later parameter set, and
 * turns true into Yes and anything else into No. OnValueChanged writes back true only when Yes is
 * chosen. The yesNoValue field is the state that reading, rendering and the change callback all
 * share.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Zenlaria.App.Components.Component;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.App.Components.WorkflowDefinitions
{
    public class ConfigurablePropertyCheckBox : ComponentBase
    {
        /// <summary>
        /// Holds the button group's current selection. SetValues overwrites this default before the
        /// first render, and OnValueChanged replaces it on each click.
        /// </summary>
        private YesNoType? yesNoValue = YesNoType.No;

        /// <summary>
        /// Gets or sets the ID of the element.
        /// </summary>
        [Parameter]
        public string ElementId { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets a value indicating whether the element is enabled.
        /// </summary>
        [Parameter]
        public bool Enabled { get; set; } = true;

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
        /// Gets or sets the string localizer.
        /// </summary>
        [Inject]
        public IStringLocalizer<Lang> StringLocalizer { get; set; }

        /// <inheritdoc/>
        protected override void OnInitialized()
        {
            SetValues();
            base.OnInitialized();
        }

        /// <inheritdoc/>
        protected override void OnParametersSet()
        {
            // Re-reading here keeps the selection in step when the parent passes a different
            // Component or property. Because OnValueChanged has already written each click to the
            // property, re-reading the same component gives back the same selection.
            SetValues();
            base.OnParametersSet();
        }

        /// <inheritdoc/>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "label");
            builder.AddAttribute(1, "for", ElementId);
            builder.AddAttribute(2, "class", "k-label");
            // PropertyText is used as a localization key, and the localized text is shown as the
            // label.
            builder.AddContent(3, StringLocalizer[ConfigurableProperty.PropertyText].Value);
            builder.CloseElement();

            builder.OpenElement(4, "div");
            builder.OpenComponent<YesNoButtonGroup>(5);
            builder.AddComponentParameter(6, "ButtonOptions", (YesNoButtonGroupOption?)YesNoButtonGroupOption.YesNo);
            builder.AddComponentParameter(7, "Enabled", Enabled);
            builder.AddComponentParameter(8, "Value", yesNoValue);
            // Creating the callback with this as the receiver makes this component re-render after
            // OnValueChanged runs.
            builder.AddComponentParameter(9, "ValueChanged", EventCallback.Factory.Create<YesNoType?>(this, OnValueChanged));
            builder.CloseComponent();
            builder.CloseElement();
        }

        /// <summary>
        /// Called when the value changes.
        /// </summary>
        /// <param name="value">The new value.</param>

        private void OnValueChanged(YesNoType? value)
        {
            yesNoValue = value;
            // Yes becomes true, while No and null both become false. If PropertyInfo is null, only
            // the local selection changes and the component is left untouched.
            ConfigurableProperty.PropertyInfo?.SetValue(Component, value == YesNoType.Yes);
        }

        /// <summary>
        /// Sets the values of the configurable property.
        /// </summary>
        private void SetValues()
        {
            try
            {
                var propertyType = ConfigurableProperty.PropertyInfo;
                var value = ConfigurableProperty.PropertyInfo?.GetValue(Component);

                // An unset property, for example a null nullable bool, is shown as No.
                if (value == null)
                {
                    yesNoValue = YesNoType.No;

                    Console.WriteLine("Set Values: Value Empty");
                }
                else
                {
                    var parsedValue = ConfigurableProperty.PropertyInfo?.GetValue(Component) ?? false;
                    // The cast assumes the property holds a bool. Any other type throws, and the
                    // catch below falls back to No.
                    yesNoValue = (bool)parsedValue ? YesNoType.Yes : YesNoType.No;
                }
            }
            catch (Exception ex)
            {
                // Any exception while reading, including one from a null ConfigurableProperty,
                // falls back to No so the selection still has a value.
                yesNoValue = YesNoType.No;
                Console.WriteLine("Error Configuring CheckBox: " + ex.Message);
            }
        }
    }
}
