/*
 * Renders and edits one step-property workflow condition: the user picks a component from the
 * workflow definition, then one of its published properties, an operator and an expected value.
 * Each pick is written straight into the bound StepPropertyCondition through a cast of BoundValue.
 * Choosing a component rebuilds the property list and clears the chosen property. Choosing a
 * property sets the input type, the operator list and the value list, and BuildRenderTree reads
 * these to pick the value editor. LoadSavedSettings replays the same handlers in order to restore
 * a saved condition whenever a bound value with a new hash arrives.
 */
using System.Linq.Expressions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.App.Components.Workflow.Components;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Workflow;
using Zenlaria.Lms.Api.Utility;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Conditions;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Zenlaria.Shared.Api.Models.Workflow;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.App.Components.WorkflowDefinitions;

public class StepPropertyConfiguration : ComponentBase
{
    [Parameter]
    public WorkflowDefinition? Definition { get; set; }

    /// <summary>
    /// Handlers cast this to StepPropertyCondition and write into it. Another condition type makes
    /// those casts throw; the try blocks catch this and write it to the console.
    /// </summary>
    [Parameter]
    public IWorkflowCondition? BoundValue { get; set; }

    /// <summary>
    /// Stays null until SetOperators finds at least one operator for the chosen property; a null
    /// list renders an empty operator dropdown.
    /// </summary>
    private List<KeyValuePair<WorkflowConditionOperators, string>>? operatorList = null;

    private WorkflowConditionOperators? selectedOperator = WorkflowConditionOperators.Equals;

    private List<KeyValuePair<string, string>> valueList = new List<KeyValuePair<string, string>>();

    /// <summary>
    /// Keys are PropertyKey values of the chosen component's published properties; texts are their
    /// localized names.
    /// </summary>
    private List<KeyValuePair<string, string>> targetComponentPropertyList = new List<KeyValuePair<string, string>>();

    /// <summary>
    /// Keys are component definition ids as strings, which GetComponentInformationConfiguration
    /// later parses back with Guid.Parse.
    /// </summary>
    private List<KeyValuePair<string, string>> publishedPropertiesValueList = new List<KeyValuePair<string, string>>();

    [Inject]
    private IStringLocalizer<Lang> ZenlariaLocalizer { get; set; } = null!;

    [Inject]
    private ICustomerService CustomerService { get; set; } = null!;
    [Inject]
    private ISystemService SystemService { get; set; } = null!;

    private string selectedDropdownValue = string.Empty;

    private string selectedTextValue = string.Empty;

    private string selectedSecondaryValue = string.Empty;

    /// <summary>
    /// String form of the chosen component's DefinitionComponentId; null means no component is
    /// chosen, and most lookups then do nothing.
    /// </summary>
    private string? selectedComponentDefinitionId = null;

    /// <summary>
    /// Hash of the last bound value restored by LoadSavedSettings, so a repeated parameter set with
    /// the same value is not restored again.
    /// </summary>
    private int lastLoadedHash = 0;

    /// <summary>
    /// Starts as Text, so a plain text box shows until a property is chosen.
    /// </summary>
    private StepPropertyInputType inputType = StepPropertyInputType.Text;
    private string LabelValue { get; set; } = null!;

    private IWorkflowTopic TopicClass { get; set; } = null!;
    /// <summary>
    /// Non-null only when the chosen component is a GenericDataInputStep; SetOperators checks it
    /// for the YesNo topic.
    /// </summary>
    private GenericDataInputStep Component { get; set; } = null!;

    /// <summary>
    /// Set by OnTargetComponentChanged and read by SetOperators and SetValues to find the chosen
    /// property's operators and type.
    /// </summary>
    private ComponentConfigurationInformation? targetComponentConfigurationInformation = null;

    private GenericInputDataStepFactory genericFactoryClass = null!;

    /// <summary>
    /// Popup height for the operator list: five or more entries fix it at 175px so it scrolls; for
    /// example four operators give "auto".
    /// </summary>
    private string OperatorHeight
    {
        get
        {
            if (operatorList != null && operatorList.Count() >= 5)
            {
                return "175px";
            }
            return "auto";
        }
    }
    private string ValueHeight
    {
        get
        {
            if (valueList != null && valueList.Count >= 5)
            {
                return "175px";
            }
            return "auto";
        }
    }

    private string SecondaryValueHeight
    {
        get
        {
            if (targetComponentPropertyList != null && targetComponentPropertyList.Count >= 5)
            {
                return "175px";
            }
            return "auto";
        }
    }
    /// <summary>
    /// The component list must exist before saved settings are restored, because the restore
    /// selects a component from it.
    /// </summary>
    protected async override Task OnInitializedAsync()
    {
        ConfigureComponentDropdown();
        await LoadSavedSettings();
        await base.OnInitializedAsync();
    }

    /// <summary>
    /// Blazor also calls this after the first initialization, so LoadSavedSettings runs twice on
    /// first render; the hash check makes the second run do nothing.
    /// </summary>
    protected async override Task OnParametersSetAsync()
    {
        await LoadSavedSettings();
    }

    /// <summary>
    /// Restores a saved condition by calling the change handlers in the same order a user would
    /// fill the fields. Each step resets what comes after it, so the order cannot change.
    /// </summary>
    private async Task LoadSavedSettings()
    {
        Console.WriteLine("LoadSavedSettings: Start");
        // BoundValue is dereferenced without a null check before the type test.
        if (BoundValue!.GetHashCode() != lastLoadedHash && BoundValue is StepPropertyCondition myCondition)
        {
            try
            {
                Console.WriteLine("LoadSavedSettings: New Bound Value found.");
                lastLoadedHash = BoundValue.GetHashCode();
                // Setting the component first matters: OnTargetComponentChanged clears
                // selectedSecondaryValue and inputType, so the property must be restored after it.
                selectedComponentDefinitionId = myCondition.DefinitionComponentIdString;
                OnTargetComponentChanged();
                selectedSecondaryValue = myCondition.ExpectedStepPropertyId;
                // Besides setting inputType, operators and values, this writes
                // ExpectedStepPropertyId back into the condition.
                await OnTargetPropertyChanged();
                selectedOperator = myCondition.StepPropertyOperator;
                // The saved value goes into whichever field the editor chosen by the restored
                // inputType reads.
                if (inputType == StepPropertyInputType.Dropdown)
                {
                    selectedDropdownValue = myCondition.ExpectedStepPropertyValue;
                }
                else if (inputType == StepPropertyInputType.GenericDataInput)
                {
                    LabelValue = myCondition.ExpectedStepPropertyValue;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error: " + ex.Message);
                // On failure the chosen property and the condition's expected value are cleared,
                // so no half-restored value remains.
                selectedSecondaryValue = string.Empty;
                myCondition.ExpectedStepPropertyValue = string.Empty;
            }

        }
    }

    /// <summary>
    /// Fills the first dropdown with the components of Definition whose runtime type matches a
    /// configuration entry that has a WorkflowComponent type and at least one published property.
    /// Without a Definition the list stays empty.
    /// </summary>
    private void ConfigureComponentDropdown()
    {
        List<ComponentConfigurationInformation> configurationInformation = WorkflowConfiguration.GetComponentConfigurationInformation();
        List<Type> typesThatPublishProperties = configurationInformation.Where(x => x.PublishedProperties.Count > 0 && x.WorkflowComponent != null).Select(x => x.WorkflowComponent!).ToList();
        List<KeyValuePair<string, string>> comps = new List<KeyValuePair<string, string>>();
        Console.WriteLine(typesThatPublishProperties.Count);
        if (Definition != null)
        {
            // OfType drops any entries that are not IWorkflowComponent. Each entry shows its
            // header text in the current UI culture, keyed by its definition id.
            comps.AddRange(
                Definition.Components
                .OfType<IWorkflowComponent>()
                .Where(x => typesThatPublishProperties.Contains(x.GetType()))
                .Select(c => new KeyValuePair<string, string>(c.DefinitionComponentId.ToString(), c.HeaderText.GetValue(System.Globalization.CultureInfo.CurrentCulture.Name)))
                .ToList()
            );

            publishedPropertiesValueList = comps;
        }
    }

    /// <summary>
    /// Runs on a component pick and during restore. It loads the published properties of the picked
    /// component, clears the picked property and resets the editor to Text.
    /// </summary>
    private void OnTargetComponentChanged()
    {
        Console.WriteLine("OnTargetComponentChanged");
        if (selectedComponentDefinitionId == null || Definition == null)
        {
            // No component or no definition leaves an empty property list.
            targetComponentPropertyList = new();
            return;
        }
        ComponentConfigurationInformation componentConfigurationInfo = GetComponentInformationConfiguration();
        targetComponentConfigurationInformation = componentConfigurationInfo;
        // Each property is shown by its localized name token and identified by its PropertyKey.
        var list = componentConfigurationInfo.PublishedProperties.Select(x => new KeyValuePair<string, string>(x.PropertyKey, ZenlariaLocalizer[x.PropertyNameToken])).ToList();
        targetComponentPropertyList = list;
        selectedSecondaryValue = string.Empty;
        inputType = StepPropertyInputType.Text;
    }

    /// <summary>
    /// Runs on a property pick. GetInputType is awaited before SetOperators because SetOperators
    /// reads Component, which GetInputType sets.
    /// </summary>
    private async Task OnTargetPropertyChanged()
    {
        Console.WriteLine("OnTargetPropertyChanged");
        try
        {
            ((StepPropertyCondition)BoundValue!).ExpectedStepPropertyId = selectedSecondaryValue;
            await GetInputType();
            SetOperators();
            // An exception rethrown by SetValues is caught and logged by the catch below.
            SetValues();
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.Message);
        }
    }

    private void OnOperatorChanged()
    {
        try
        {
            ((StepPropertyCondition)BoundValue!).StepPropertyOperator = selectedOperator;
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.Message);
        }
    }

    /// <summary>
    /// Copies the current dropdown or text value into the condition. GenericDataInput values arrive
    /// through SelectedGenericValueChanged instead, and None writes nothing.
    /// </summary>
    private void OnValueChanged()
    {
        try
        {
            switch (inputType)
            {
                case StepPropertyInputType.Dropdown:
                    Console.WriteLine("OnValueChanged: " + selectedDropdownValue);
                    ((StepPropertyCondition)BoundValue!).ExpectedStepPropertyValue = selectedDropdownValue;
                    break;
                case StepPropertyInputType.Text:
                    ((StepPropertyCondition)BoundValue!).ExpectedStepPropertyValue = selectedTextValue;
                    break;
            }
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.Message);
        }
    }

    /// <summary>
    /// ValueChanged callback of the generic data editor; each new value goes straight into the
    /// condition.
    /// </summary>
    private void SelectedGenericValueChanged(string value)
    {
        try
        {
            Console.WriteLine("OnValueChanged: " + value);
            ((StepPropertyCondition)BoundValue!).ExpectedStepPropertyValue = value;
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.Message);
        }
    }

    /// <summary>
    /// Chooses the value editor for the picked property. Components other than GenericDataInputStep
    /// use a dropdown. A GenericDataInputStep uses the generic data editor, or a text box for the
    /// YesNo topic.
    /// </summary>
    private async Task GetInputType()
    {
        try
        {
            // Component is set again below only for a generic data input step, so no earlier
            // pick lingers.
            Component = null!;
            if (selectedComponentDefinitionId != null && Definition != null)
            {
                ComponentConfigurationInformation componentConfigurationInformation = GetComponentInformationConfiguration();
                // A configuration whose SerializedTypeName is GenericDataInputStep, or one with no
                // published property list, takes the else branch.
                if (componentConfigurationInformation.PublishedProperties != null && componentConfigurationInformation.SerializedTypeName != "GenericDataInputStep")
                {
                    // First throws on an empty property list; the catch below then falls back to
                    // Text.
                    if (componentConfigurationInformation.PublishedProperties.First() != null)
                    {
                        inputType = StepPropertyInputType.Dropdown;
                    }
                }
                else
                {
                    // Looks up the picked component again by id and casts it; FirstOrDefault
                    // leaves Component null when no id matches, and inputType is then unchanged.
                    Component = Definition.Components
                    .Where(x => x.DefinitionComponentId == Guid.Parse(selectedComponentDefinitionId))
                    .Select(x => (GenericDataInputStep)x).FirstOrDefault()!;

                    if (Component != null)
                    {
                        var _ = Component.Topic;
                        if (!Component.DataType.HasValue)
                        {
                            // A missing DataType is filled in on the component before it is passed
                            // to the factory below.
                            Component.DataType = 2;
                        }
                        if (Definition != null && selectedComponentDefinitionId != null)
                        {
                            genericFactoryClass = new GenericInputDataStepFactory(CustomerService, SystemService);
                            LabelValue = Component.GenericValue!;
                            // The returned topic object supplies CompType, Validate, ListData and
                            // Validation for the generic data editor in BuildRenderTree.
                            TopicClass = await genericFactoryClass.GenericInputStepMapping(Component.Topic, Component.DataType, Component.CustomField, 0);
                            if (Component.Topic == Zenlaria.Lms.Api.Enumeration.Workflow.TopicList.YesNo)
                            {
                                inputType = StepPropertyInputType.Text;
                            }
                            else
                            {
                                inputType = StepPropertyInputType.GenericDataInput;
                            }

                        }
                        else
                        {
                            inputType = StepPropertyInputType.None;
                        }
                    }
                }
            }
        }
        catch (Exception ex)
        {
            Console.WriteLine("GetInputType: Error Occurred " + ex.Message.ToString());
            // Any failure here, such as a bad id string or an empty list, falls back to a text
            // box.
            inputType = StepPropertyInputType.Text;
        }
    }

    /// <summary>
    /// Maps the picked component to its configuration entry by runtime type. As a side step it
    /// stores the parsed id in the condition's DefinitionComponentId.
    /// </summary>
    private ComponentConfigurationInformation GetComponentInformationConfiguration()
    {
        if (selectedComponentDefinitionId != null && Definition != null)
        {
            Guid definitionId = Guid.Parse(selectedComponentDefinitionId);
            ((StepPropertyCondition)BoundValue!).DefinitionComponentId = definitionId;
            IWorkflowComponent component = Definition.Components
            .Where(x => x.DefinitionComponentId == definitionId).First();
            return WorkflowConfiguration.GetComponentConfigurationInformation().Where(x => x.WorkflowComponent == component.GetType()).First();
        }

        // With nothing picked, an empty configuration is returned instead of null.
        return new ComponentConfigurationInformation();
    }

    /// <summary>
    /// Rebuilds the operator list from the picked property's PossibleOperators flags, split by
    /// GetFlags into single operators, each labelled through its localized description.
    /// </summary>
    private void SetOperators()
    {
        operatorList = null;
        Console.WriteLine("Start Set Operators");
        if (targetComponentConfigurationInformation != null)
        {
            Console.WriteLine("Start Set Operators - Target configuration Found");
            // Matches the property by key; FirstOrDefault gives the enum default when no key
            // matches.
            WorkflowConditionOperators possibleOperators = targetComponentConfigurationInformation.PublishedProperties
            .Where(x => x.PropertyKey == selectedSecondaryValue)
            .Select(x => x.PossibleOperators).FirstOrDefault();
            Console.WriteLine($"Start Set Operators: {possibleOperators}");
            IEnumerable<WorkflowConditionOperators>? operators = possibleOperators.GetFlags().ToList();
            // Component is set only for a generic data input step; every other step lists its
            // operators as the other topics do.
            if (Component != null && Component.Topic == Zenlaria.Lms.Api.Enumeration.Workflow.TopicList.YesNo)
            {
                // For a YesNo generic input, the empty-string and case-insensitive string
                // operators are removed from the list.
                operatorList = operators.Where(x => x != WorkflowConditionOperators.IsEmptyString && x != WorkflowConditionOperators.IsEqualsCaseInsensitiveString).Select(x => new KeyValuePair<WorkflowConditionOperators, string>(x, ZenlariaLocalizer[x.GetDescription()])).ToList();
            }
            else if (operators != null && operators.Count() > 0)
            {
                // For every other case the two double-range operators are removed.
                operatorList = operators.Where(x => x != WorkflowConditionOperators.IsWithinDouble && x != WorkflowConditionOperators.IsNotWithinDouble).Select(x => new KeyValuePair<WorkflowConditionOperators, string>(x, ZenlariaLocalizer[x.GetDescription()])).ToList();
            }

        }
        Console.Write("End Set Operators");
    }

    /// <summary>
    /// Builds the fixed choices for the value dropdown. Only nullable YesNoType properties get
    /// choices; any other type leaves the list empty and logs its type name.
    /// </summary>
    private void SetValues()
    {
        Console.WriteLine("Start Set Values");
        valueList = new List<KeyValuePair<string, string>>();
        try
        {
            if (targetComponentConfigurationInformation != null)
            {
                Console.WriteLine("Start Set Values - Target configuration found.");
                PublishedProperty? found = targetComponentConfigurationInformation.PublishedProperties.Where(x => x.PropertyKey == selectedSecondaryValue)
                .FirstOrDefault();
                if (found != null)
                {
                    Console.WriteLine("Start Set Values: found published property.");
                    if (found.PropertyType == typeof(YesNoType?))
                    {
                        // Keys "Yes", "No" and "N/A" are what gets stored as
                        // ExpectedStepPropertyValue; only the texts are localized.
                        valueList = new List<KeyValuePair<string, string>>()
                    {
                        {new KeyValuePair<string, string>("Yes",ZenlariaLocalizer["generic_yes_capitalized"])},
                        {new KeyValuePair<string, string>("No",ZenlariaLocalizer["generic_no_capitalized"])},
                        {new KeyValuePair<string, string>("N/A",ZenlariaLocalizer["generic_na_capitalized"])}
                    };
                    }
                    else
                    {
                        Console.WriteLine("Set Values: Unmatched property type, set in SetPropertyConfiguration.SetValues: " + found.PropertyType.FullName);
                    }
                }
            }
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.ToString());
            // Unlike the other handlers this one rethrows; OnTargetPropertyChanged catches it.
            throw;
        }
    }

    /// <summary>
    /// Draws three dropdowns, for component, property and operator, then a value editor that
    /// depends on inputType.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Each AddDropDown call opens its own region, so its inner sequence numbers 0 to 14 can
        // repeat; outer numbers 0, 16, 32 and 47 leave room between the calls.
        AddDropDown(builder, 0, "active-step-property-conditions", publishedPropertiesValueList,
            EventCallback.Factory.Create<object>(this, OnTargetComponentChanged),
            ZenlariaLocalizer["Select A Component"], "200px",
            selectedComponentDefinitionId, value => selectedComponentDefinitionId = value, () => selectedComponentDefinitionId,
            SecondaryValueHeight);
        builder.AddMarkupContent(15, "\r\n\r\n\r\n");

        AddDropDown(builder, 16, "active-secondary-conditions", targetComponentPropertyList,
            EventCallback.Factory.Create<object>(this, OnTargetPropertyChanged),
            ZenlariaLocalizer["Select A Property"], "200px",
            selectedSecondaryValue, value => selectedSecondaryValue = value, () => selectedSecondaryValue,
            SecondaryValueHeight);
        builder.AddMarkupContent(31, "\r\n\r\n\r\n");

        // Here TValue is the nullable operator enum, so the chosen Key goes straight into
        // selectedOperator.
        AddDropDown(builder, 32, "conditional-operator", operatorList,
            EventCallback.Factory.Create<object>(this, OnOperatorChanged),
            ZenlariaLocalizer["workflow_condition_operatorselector_default"], "110px",
            selectedOperator, value => selectedOperator = value, () => selectedOperator,
            OperatorHeight);

        // None matches no case, so no value input is rendered for it.
        switch (inputType)
        {
            case StepPropertyInputType.Dropdown:
                AddDropDown(builder, 47, "conditional-value", valueList,
                    EventCallback.Factory.Create<object>(this, OnValueChanged),
                    ZenlariaLocalizer["workflow_condition_valueselector_default"], "200px",
                    selectedDropdownValue, value => selectedDropdownValue = value, () => selectedDropdownValue,
                    ValueHeight);
                break;
            // TopicClass and LabelValue are set by GetInputType, or LabelValue by
            // LoadSavedSettings, before this case can be reached.
            case StepPropertyInputType.GenericDataInput:
                builder.OpenComponent<Zenlaria.App.Components.Component.GenericData>(62);
                builder.AddComponentParameter(63, "CompType", TopicClass.CompType);
                builder.AddComponentParameter(64, "GenericValue", LabelValue);
                builder.AddComponentParameter(65, "Validate", TopicClass.Validate);
                builder.AddComponentParameter(66, "ListData", TopicClass.ListData);
                builder.AddComponentParameter(67, "Validation", TopicClass.Validation);
                builder.AddComponentParameter(68, "ValueChanged", EventCallback.Factory.Create<string>(this, SelectedGenericValueChanged));
                builder.AddComponentParameter(69, "Width", "200px");
                builder.CloseComponent();
                break;
            // ValueChanged keeps selectedTextValue current on each edit, and OnChange copies it
            // into the condition through OnValueChanged.
            case StepPropertyInputType.Text:
                builder.OpenComponent<TelerikTextBox>(70);
                builder.AddComponentParameter(71, "Width", "175px");
                builder.AddComponentParameter(72, "OnChange", EventCallback.Factory.Create<object>(this, OnValueChanged));
                builder.AddComponentParameter(73, "Value", selectedTextValue);
                builder.AddComponentParameter(74, "ValueChanged", EventCallback.Factory.Create<string>(this, value => selectedTextValue = value));
                builder.AddComponentParameter(75, "ValueExpression", (Expression<Func<string>>)(() => selectedTextValue));
                builder.CloseComponent();
                break;
        }
    }

    /// <summary>
    /// Renders one Telerik dropdown bound to a list of key/value pairs: the Key field is the stored
    /// value and the Value field is the shown text. Two-way binding uses setValue for ValueChanged
    /// and valueExpression for ValueExpression. onChange runs after a pick.
    /// </summary>
    private void AddDropDown<TItem, TValue>(RenderTreeBuilder builder, int sequence, string cssClass, IEnumerable<TItem>? data,
        EventCallback<object> onChange, string defaultText, string width,
        TValue value, Action<TValue> setValue, Expression<Func<TValue>> valueExpression, string popupHeight)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<TelerikDropDownList<TItem, TValue>>(0);
        builder.AddComponentParameter(1, "Class", cssClass);
        builder.AddComponentParameter(2, "Data", data);
        builder.AddComponentParameter(3, "TextField", "Value");
        builder.AddComponentParameter(4, "ValueField", "Key");
        builder.AddComponentParameter(5, "OnChange", onChange);
        builder.AddComponentParameter(6, "DefaultText", defaultText);
        builder.AddComponentParameter(7, "Width", width);
        builder.AddComponentParameter(8, "Value", value);
        builder.AddComponentParameter(9, "ValueChanged", EventCallback.Factory.Create(this, setValue));
        builder.AddComponentParameter(10, "ValueExpression", valueExpression);
        // The popup is always 300px wide; its height is the caller's value, either "175px" or
        // "auto".
        builder.AddComponentParameter(11, "DropDownListSettings", (RenderFragment)(settingsBuilder =>
        {
            settingsBuilder.OpenComponent<DropDownListPopupSettings>(12);
            settingsBuilder.AddComponentParameter(13, "Width", "300px");
            settingsBuilder.AddComponentParameter(14, "Height", popupHeight);
            settingsBuilder.CloseComponent();
        }));
        builder.CloseComponent();
        builder.CloseRegion();
    }

}
