/*
 * Renders a label and a filterable Telerik dropdown of string key/value pairs that edits one
 * property of the component being configured, through reflection. SetValues turns the property's
 * current value into the string the dropdown binds to. Enums become their underlying numeric text,
 * other values their ToString text, and null or a failed read becomes an empty string. It runs on
 * initialization, and again only when the edited component's WorkflowComponentId differs from the
 * one recorded in componentGuild. When the user picks an item, value is updated first, then
 * ValueChanged writes it to the component, raises ComponentValueChanged and calls Parent's
 * PreventSubmit.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using System.Linq.Expressions;
using System.Reflection;
using Telerik.Blazor;
using Telerik.Blazor.Components;
using Zenlaria.Lms.Api.Utility;

namespace Zenlaria.App.Components.WorkflowDefinitions
{
    public class ConfigurablePropertyDropDownList : ComponentBase
    {
        /// <summary>
        /// Enabled is the initial state of the control
        /// </summary>
        [Parameter]
        public bool Enabled { get; set; } = true;

        /// <summary>
        /// EditingComponentInformation stores the editable
        /// component information
        /// </summary>
        [Parameter]
        public EditingComponentInformation EditingComponentInformation { get; set; }

        /// <summary>
        /// DefaultDropDownText is a default value to show in the box
        /// </summary>
        [Parameter]
        public string DefaultDropDownText { get; set; }

        /// <summary>
        /// Parent passes through information about the WorkflowDefinition
        /// which integrates this into the Workflow
        /// </summary>
        [CascadingParameter]
        public WorkflowDefinition Parent { get; set; }

        /// <summary>
        /// ComponentValueChanged callback is the event trigger
        /// to push the value into the ValueChanged method
        /// </summary>
        [Parameter]
        public EventCallback<string> ComponentValueChanged { get; set; }

        /// <summary>
        /// The bound selection, always in string form. It must equal the Value of one of the pairs
        /// in ListData for that item to show as selected.
        /// </summary>
        private string value = string.Empty;
        /// <summary>
        /// The WorkflowComponentId last loaded by SetValues. OnParametersSet compares against it so
        /// that re-renders for the same component keep the user's current selection instead of
        /// re-reading the property.
        /// </summary>
        private Guid? componentGuild;

        private string ListDataHeight
        {
            get
            {
                // Five or more items get a fixed 175px popup, and fewer items size to their
                // content. For example, 4 items give "auto" and 5 give "175px". Null ListData also
                // gives "auto". Count() enumerates the sequence each time the getter is read.
                if (EditingComponentInformation.ListData != null && EditingComponentInformation.ListData.Count() >= 5)
                {
                    return "175px";
                }

                return "auto";
            }
        }

        /// <inheritdoc/>
        protected override void OnInitialized()
        {
            Console.WriteLine("DropdownList: OnInitialized");

            SetValues();
            base.OnInitialized();
        }


        /// <inheritdoc/>
        protected override void OnParametersSet()
        {
            // A nullable comparison: null against a real id also counts as a change and triggers a
            // reload.
            if (componentGuild != EditingComponentInformation.EditingComponent.WorkflowComponentId)
            {
                SetValues();
            }

            base.OnParametersSet();
        }

        /// <inheritdoc/>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "label");
            builder.AddAttribute(1, "for", EditingComponentInformation.ElementId);
            builder.AddAttribute(2, "class", EditingComponentInformation.LabelCSSClass);
            builder.AddContent(3, EditingComponentInformation.LabelValue);
            builder.CloseElement();

            builder.OpenComponent<TelerikDropDownList<KeyValuePair<string, string>, string>>(4);
            builder.AddComponentParameter(5, "Id", EditingComponentInformation.ElementId);
            builder.AddComponentParameter(6, "Data", EditingComponentInformation.ListData);
            builder.AddComponentParameter(7, "Enabled", Enabled);
            builder.AddComponentParameter(8, "Filterable", true);
            builder.AddComponentParameter(9, "FilterOperator", StringFilterOperator.Contains);
            // The pair's Key is displayed and its Value is what gets bound. This is why SetValues
            // produces the Value-side string, for example an enum's number text.
            builder.AddComponentParameter(10, "TextField", "Key");
            builder.AddComponentParameter(11, "ValueField", "Value");
            builder.AddComponentParameter(12, "DefaultText", DefaultDropDownText);
            builder.AddComponentParameter(13, "OnChange", EventCallback.Factory.Create<object>(this, ValueChanged));
            builder.AddComponentParameter(14, "Value", value);
            // This only updates the local field. Writing to the component is done by the OnChange
            // handler, which reads this field.
            builder.AddComponentParameter(15, "ValueChanged", EventCallback.Factory.Create<string>(this, newValue => value = newValue));
            builder.AddComponentParameter(16, "ValueExpression", (Expression<Func<string>>)(() => value));
            builder.AddComponentParameter(17, "DropDownListSettings", (RenderFragment)(settingsBuilder =>
            {
                settingsBuilder.OpenComponent<DropDownListPopupSettings>(18);
                // The popup height comes from ListDataHeight, while the width is fixed.
                settingsBuilder.AddComponentParameter(19, "Height", ListDataHeight);
                settingsBuilder.AddComponentParameter(20, "Width", "300px");
                settingsBuilder.CloseComponent();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// ValueChanged handles the event when the value of the drop-down list changes.
        /// </summary>
        /// <returns>a task</returns>
        private async Task ValueChanged()
        {
            var property = EditingComponentInformation.Property.PropertyInfo;
            if (property != null)
            {
                // value is still in the string form SetValues produced, for example "2" for an
                // enum property. It is written through the SetValueEx extension as that string.
                property.SetValueEx(EditingComponentInformation.EditingComponent, value);
            }

            // This is raised after the component has been updated, so listeners observe the new
            // property value.
            await ComponentValueChanged.InvokeAsync(value);

            // Parent is optional, and this step is skipped when no WorkflowDefinition cascades
            // down.
            Parent?.PreventSubmit();
        }

        /// <summary>
        /// Sets the values based on the property information and editing component.
        /// </summary>
        private void SetValues()
        {
            // The id is recorded before the try, so a read that fails still counts as loaded and
            // is not retried on every parameter set.
            componentGuild = EditingComponentInformation.EditingComponent.WorkflowComponentId;

            try
            {
                var propertyType = EditingComponentInformation.Property.PropertyInfo;
                var configureValue = EditingComponentInformation.Property.PropertyInfo?.GetValue(EditingComponentInformation.EditingComponent);

                if (configureValue == null)
                {
                    value = string.Empty;
                    Console.WriteLine("Set Values: Value Empty");
                }
                else if (configureValue.GetType().IsEnum)
                {
                    // Enums are converted to their underlying integral type so the text is the
                    // number rather than the member name. For a member with value 2 on an
                    // int-backed enum, Convert.ChangeType yields 2 and value becomes "2", which
                    // matches a list item whose Value is "2".
                    var targetVal = Enum.GetUnderlyingType(configureValue.GetType());
                    var convertedVal = Convert.ChangeType(configureValue, targetVal);

                    value = convertedVal?.ToString() ?? string.Empty;

                    Console.WriteLine("Set Values: Enum Value: " + value);
                }
                else
                {
                    // Non-enum values use their own ToString text, for example a string property
                    // as-is.
                    value = EditingComponentInformation.Property.PropertyInfo?.GetValue(EditingComponentInformation.EditingComponent)?.ToString() ?? string.Empty;
                    Console.WriteLine("Set Values: Other Value: " + value);
                }
            }
            catch (Exception ex)
            {
                // Any reflection or conversion error clears the selection instead of failing the
                // render.
                value = string.Empty;

                Console.WriteLine("Error Configuring Dropdown: " + ex.Message);
            }
        }
    }
}
