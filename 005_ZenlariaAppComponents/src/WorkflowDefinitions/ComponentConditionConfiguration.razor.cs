/*
 * Renders an editor for one workflow condition as a tree of Telerik drop-downs and nested copies
 * of itself, and writes the user's choices back into the condition object held in Value.
 * OnInitializedAsync loads the available condition types and their selectable values.
 * OnParametersSet then reads the bound condition back into the selected type, operator, value and
 * subject fields and rebuilds the option lists through SetupCondition. The change handlers create
 * or modify the condition through reflection and raise OnChange. AND/OR conditions render two
 * child editors one level deeper, and each child writes its result into one property of the
 * parent's condition.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using System.Globalization;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using Telerik.Blazor;
using Telerik.Blazor.Components;
using Telerik.FontIcons;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.Lms.Api.Utility;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Conditions;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.App.Components.WorkflowDefinitions
{
    public class ComponentConditionConfiguration : ComponentBase
    {
        /// <summary>
        /// Filled from WorkflowConfiguration.GetConditions in OnInitializedAsync. Until then it is
        /// empty, so name lookups before initialization find nothing.
        /// </summary>
        private List<ConditionConfigurationInformation> conditionConfigurations = new();
        /// <summary>
        /// Reassigned with the localized "step" text each time the subject drop-down is rendered.
        /// </summary>
        private string secondaryValueListDefaultText = string.Empty;

        [Parameter]
        public bool Enabled { get; set; } = true;

        [Inject]
        private IStringLocalizer<Lang> ZenlariaLocalizer { get; set; }

        [Inject]
        private IWorkflowDefinitionProvider WorkflowDefinitionProvider { get; set; }

        [Inject]
        private IWorkflowProvider WorkflowProvider { get; set; }

        /// <summary>
        /// Normally Telerik DropDown binds to an underlying object
        /// Here however, we are binding to the configuration name for selected condition
        /// The setter/getter below is used to do the binding/unbinding
        /// </summary>
        public string SelectedConditionConfigurationName
        {
            // Returns the condition type's Name, not the localized title. That is the same key
            // conditionList uses, so the drop-down can match its selected item.
            get => SelectedConditionConfiguration?.WorkflowCondition?.Name;
            set
            {
                if (value == null)
                {
                    // Clearing the selection leaves Value untouched. OnConditionChanged is what
                    // then sets BoundValue to null.
                    SelectedConditionConfiguration = null;
                }
                else
                {
                    // Looks the name up among the loaded configurations. An unknown name, or one
                    // read before initialization, leaves the selection null.
                    SelectedConditionConfiguration = conditionConfigurations
                        .Where(x => value == x.WorkflowCondition?.Name)
                        .FirstOrDefault();
                }
            }
        }

        /// <summary>
        /// The configuration chosen for the current condition. OnParametersSet, OnAddCondition,
        /// OnSubjectChanged and the condition drop-down's binding all set it, and every handler
        /// reads its ConfigurableProperies.
        /// </summary>
        public ConditionConfigurationInformation SelectedConditionConfiguration { get; set; }

        private AssignmentSlotCondition AssignmentSlotCondition
        {
            // Null unless the bound condition is an AssignmentSlotCondition. The render code uses
            // this to choose the assignment-slot editor.
            get => BoundValue as AssignmentSlotCondition;
        }

        private StepPropertyCondition StepPropertyCondition
        {
            // Null unless the bound condition is a StepPropertyCondition, because the as cast
            // fails for any other type.
            get => BoundValue as StepPropertyCondition;
        }

        /// <summary>
        /// The workflow definition that contains this condition.
        /// </summary>
        [Parameter]
        public WorkflowDefinition Definition { get; set; }

        /// <summary>
        /// The value bound to the primary property
        /// </summary>
        private string selectedValue = null;

        /// <summary>
        /// The value bound to the subject property
        /// </summary>
        private string selectedSecondaryValue = null;

        /// <summary>
        /// This field is declared but never read or written in this class.
        /// </summary>
        private string selectedStepPropertyValue = null;

        /// <summary>
        /// The value bound to the operator property
        /// </summary>
        private WorkflowConditionOperators? selectedOperator = null;

        /// <summary>
        /// True only when the selected configuration's type is LogicalConditionAND or
        /// LogicalConditionOR. It switches rendering to two nested editors and makes SetupCondition
        /// skip the operator and value lists.
        /// </summary>
        private bool isCompoundCondition = false;

        /// <summary>
        /// When the value is null, there is no condition, and the display shows 
        /// an "Add Condition" button. 
        /// The value is set to AlwaysTrue when the Add Condition button is pressed
        /// </summary>
        [Parameter]
        public IWorkflowCondition Value { get; set; }

        /// <summary>
        /// Raised by the BoundValue setter whenever this editor replaces its condition object.
        /// Changes made inside an existing object raise OnChange instead.
        /// </summary>
        [Parameter]
        public EventCallback<IWorkflowCondition> ValueChanged { get; set; }

        /// <summary>
        /// Nesting level passed to child editors as Depth + 1. Nothing else in this class reads it.
        /// </summary>
        [Parameter]
        public int Depth { get; set; }

        /// <summary>
        /// Called when any value in this component has changes
        /// </summary>
        [Parameter]
        public EventCallback OnChange { get; set; }


        /// <summary>
        /// Only PreventSubmit is called on it, from OnAddCondition.
        /// </summary>
        [CascadingParameter]
        public WorkflowDefinition Parent { get; set; } = new WorkflowDefinition();

        /// <summary>
        /// This is a holder value for when the selected condition is StepProperty.
        /// The Bound Value invokes the ValueChanged on the parent component which is 
        /// always a problem because of two-way binding and the condition 
        /// </summary>
        IWorkflowCondition HolderValue { get; set; }

        /// <summary>
        /// Every assignment replaces the whole condition and notifies the parent. The call to
        /// ValueChanged is started but not awaited.
        /// </summary>
        private IWorkflowCondition BoundValue
        {
            get => Value;
            set
            {
                // The stored property handles belong to the old object's type. They are cleared so
                // Condition1 and Condition2 read null until OnParametersSet resolves them again
                // for the new type.
                condition1PropertyInfo = null;
                condition2PropertyInfo = null;

                Value = value;
                ValueChanged.InvokeAsync(value);
            }
        }

        /// <summary>
        /// Reads and writes the left operand of an AND/OR condition through reflection on the bound
        /// object. It is null whenever the property handle or the bound value is missing.
        /// </summary>
        private IWorkflowCondition Condition1
        {
            get
            {
                if (condition1PropertyInfo == null || BoundValue == null)
                {
                    return null;
                }

                return (IWorkflowCondition)condition1PropertyInfo.GetValue(BoundValue);
            }

            set
            {
                if (condition1PropertyInfo != null && BoundValue != null)
                {
                    // The write goes straight into the bound object, so no ValueChanged is raised
                    // on this editor. The parent sees the change through the shared object
                    // reference.
                    condition1PropertyInfo.SetValue(BoundValue, value);
                }
            }
        }

        /// <summary>
        /// Reads and writes the right operand in the same way as Condition1. It stays null when the
        /// compound configuration lists only one property.
        /// </summary>
        private IWorkflowCondition Condition2
        {
            get
            {
                if (condition2PropertyInfo == null || BoundValue == null)
                {
                    return null;
                }

                return (IWorkflowCondition)condition2PropertyInfo.GetValue(BoundValue);
            }

            set
            {
                if (condition2PropertyInfo != null && BoundValue != null)
                {
                    condition2PropertyInfo.SetValue(BoundValue, value);
                }
            }
        }

        /// <summary>
        /// Both handles are set only for compound conditions, from the first and second
        /// configurable properties. Every other path resets them to null.
        /// </summary>
        private PropertyInfo condition1PropertyInfo = null;
        private PropertyInfo condition2PropertyInfo = null;

        /// <summary>
        /// The selectable values for each condition name and property name, fetched once from the
        /// provider during initialization and filtered per condition in SetValues.
        /// </summary>
        private List<WorkflowConditionValues> WorkflowConditionValues { get; set; }

        /// <summary>
        /// Key is the condition type name and text is the localized title, matching the TextField
        /// and ValueField of BuildDropDownList.
        /// </summary>
        private List<KeyValuePair<string, string>> conditionList = new List<KeyValuePair<string, string>>();

        private List<KeyValuePair<string, string>> valueList = new List<KeyValuePair<string, string>>();

        /// <summary>
        /// Lists every component in the definition, keyed by DefinitionComponentId as a string, for
        /// use as the subject drop-down.
        /// </summary>
        private List<KeyValuePair<string, string>> secondaryValueList = new List<KeyValuePair<string, string>>();

        /// <summary>
        /// Filled only by SetPublishedPropertyValues, which nothing in this class calls. It is
        /// never rendered.
        /// </summary>
        private List<KeyValuePair<string, string>> publishedPropertiesValueList = new List<KeyValuePair<string, string>>();

        /// <summary>
        /// Fixes the popup at 175px once there are five or more entries, so a list of 5 scrolls and
        /// a list of 4 sizes itself. The other height properties use the same threshold.
        /// </summary>
        private string ConditionHeight
        {
            get
            {
                if (conditionList != null && conditionList.Count() >= 5)
                {
                    return "175px";
                }

                return "auto";
            }
        }

        /// <summary>
        /// Null when the selected property allows no operators. The render code then omits the
        /// operator drop-down.
        /// </summary>
        private List<KeyValuePair<WorkflowConditionOperators, string>> operatorList;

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
                if (secondaryValueList != null && secondaryValueList.Count >= 5)
                {
                    return "175px";
                }

                return "auto";
            }
        }

        /// <summary>
        /// Set in OnParametersSet when the configuration has a property with a subject. It adds the
        /// "For" label and the subject drop-down.
        /// </summary>
        private bool HasSecondaryConfigurProperty { get; set; }

        /// <summary>
        /// When true, StepPropertyConfiguration replaces the subject, operator and value
        /// drop-downs.
        /// </summary>
        private bool StepPropertyConditionSelected { get; set; }

        protected override async Task OnInitializedAsync()
        {
            conditionConfigurations = WorkflowConfiguration.GetConditions();

            // Retrieve the values for the conditions
            // Values populate drop downs
            var conditionValues = await WorkflowDefinitionProvider.GetConditionValues();
            WorkflowConditionValues = conditionValues;

            // Only configurations with a condition type are offered. The list is sorted by
            // localized title, so the order can change with the culture.
            conditionList = conditionConfigurations
                        .Where(x => x.WorkflowCondition != null)
                        .Select(x => new KeyValuePair<string, string>(x.WorkflowCondition.Name, ZenlariaLocalizer[x.ConditionTitle]))
                        .OrderBy(x => x.Value)
                        .ToList();

            await base.OnInitializedAsync();
        }

        /// <summary>
        /// When the direct/parent-child binding is set up correctly, 
        /// no need to "Set" the bound value. The "Bound Value" 
        /// hooks that generate off the Telerik DropDowns will do it for us
        /// </summary>
        protected override void OnParametersSet()
        {
            // Rebuilds all editor state from the bound condition each time the parent passes
            // parameters, which allows an existing condition to be reopened for editing.
            if (BoundValue != null)
            {
                // Matches on the short type name, while the change handlers compare full Type
                // objects.
                SelectedConditionConfiguration = conditionConfigurations
                    .Where(x => BoundValue.GetType().Name == x.WorkflowCondition?.Name)
                    .FirstOrDefault();

                // The null-conditional applies to both comparisons, so a bound value with no
                // matching configuration is treated as not compound.
                isCompoundCondition =
                    SelectedConditionConfiguration?.WorkflowCondition == typeof(LogicalConditionAND) ||
                    SelectedConditionConfiguration?.WorkflowCondition == typeof(LogicalConditionOR);

                if (isCompoundCondition)
                {
                    // First() assumes a compound configuration lists at least one property. The
                    // left operand is the first property and the right operand is the second.
                    condition1PropertyInfo = SelectedConditionConfiguration.ConfigurableProperies.First().PropertyInfo;
                    condition2PropertyInfo = SelectedConditionConfiguration.ConfigurableProperies.Skip(1).FirstOrDefault()?.PropertyInfo;
                }
                else
                {
                    condition1PropertyInfo = null;
                    condition2PropertyInfo = null;

                    // The primary property is the first one without a subject and the secondary
                    // property is the first one with a subject. Either can be null, and both are
                    // when no configuration matched.
                    var primaryProperty = SelectedConditionConfiguration?
                        .ConfigurableProperies?
                        .FirstOrDefault(p => !p.HasSubject);

                    var secondaryProperty = SelectedConditionConfiguration?
                        .ConfigurableProperies?
                        .FirstOrDefault(p => p.HasSubject);

                    // A primary property with this PropertyText marks a step-property condition.
                    // Its object is passed on through HolderValue and handled by
                    // StepPropertyConfiguration.
                    if (primaryProperty != null && primaryProperty.PropertyText != String.Empty && primaryProperty.PropertyText == "workflow_step_property_configured_steps")
                    {
                        HolderValue = BoundValue;

                        StepPropertyConditionSelected = true;
                    }
                    else
                    {
                        StepPropertyConditionSelected = false;
                    }

                    HasSecondaryConfigurProperty = secondaryProperty != null;

                    if (primaryProperty != null)
                    {
                        // Reads the current operator from the bound object. A null reading keeps
                        // the previous selectedOperator rather than clearing it.
                        var operatorValue = primaryProperty.OperatorPropertyInfo?.GetValue(BoundValue);
                        if (operatorValue != null)
                        {
                            selectedOperator = (WorkflowConditionOperators?)operatorValue;
                        }

                        // The stored value is converted to a string so it can match the string
                        // keys in valueList. For example, a stored enum member shows as its member
                        // name.
                        var primaryValue = primaryProperty.PropertyInfo?.GetValue(BoundValue);
                        if (primaryValue != null)
                        {
                            selectedValue = primaryValue.ToString();
                        }
                    }

                    if (secondaryProperty != null)
                    {
                        // The subject value is read as a string in the same way, so it can match a
                        // DefinitionComponentId key in secondaryValueList.
                        var value = secondaryProperty.PropertyInfo?.GetValue(BoundValue);
                        if (value != null)
                        {
                            selectedSecondaryValue = value.ToString();
                        }
                    }
                }
                // The lists are rebuilt after the selected fields are restored, because SetValues
                // reads SelectedConditionConfigurationName.
                SetupCondition();
            }
            else
            {
                // With no condition there are no operands, so the compound handles are dropped.
                condition1PropertyInfo = null;
                condition2PropertyInfo = null;
            }
        }

        private async Task OnAddCondition()
        {
            // A new condition starts as AlwaysTrue. The BoundValue setter notifies the parent
            // straight away, so the editor switches from the add button to the selectors.
            BoundValue = new AlwaysTrue();

            // Matches on exact type, so a configuration registered for a subclass of AlwaysTrue
            // would not be chosen.
            SelectedConditionConfiguration = conditionConfigurations
                .Where(x => x.WorkflowCondition != null && BoundValue.GetType() == x.WorkflowCondition)
                .FirstOrDefault();

            SetupCondition();

            this.Parent.PreventSubmit();
            StateHasChanged();

            // Runs last, so the first property of the new AlwaysTrue object gets the current
            // selectedValue if one is set, and then OnChange is raised.
            await OnValueChanged();
        }

        /// <summary>
        /// Triggered by the condition drop-down's OnChange. It relies on the ValueChanged binding
        /// having already set SelectedConditionConfiguration from the chosen name.
        /// </summary>
        private async Task OnConditionChanged()
        {
            // Cleared so the new instance starts empty.
            selectedValue = null;

            if (SelectedConditionConfiguration?.WorkflowCondition == null)
            {
                BoundValue = null;
            }
            else
            {
                // Creates the new condition with its parameterless constructor. A type without one
                // makes Activator throw here.
                BoundValue = (IWorkflowCondition)Activator.CreateInstance(SelectedConditionConfiguration.WorkflowCondition);
            }

            // Runs before SetupCondition. The selected value was cleared above, so nothing from the
            // previous condition type is written into the new instance.
            await OnValueChanged();

            // The operator, value and subject lists are rebuilt for the new type after the parent
            // has been notified.
            SetupCondition();
            StateHasChanged();
        }
        /// <summary>
        /// Writes the chosen component id into the bound object's subject property. Exceptions are
        /// written to the console and swallowed, so OnChange is skipped when the write throws.
        /// </summary>
        private async Task OnSubjectChanged()
        {
            try
            {
                // The configuration is looked up again from the bound object's exact type before
                // the write.
                SelectedConditionConfiguration = conditionConfigurations
                .Where(x => x.WorkflowCondition != null && BoundValue.GetType() == x.WorkflowCondition)
                .FirstOrDefault();

                var property = SelectedConditionConfiguration?.ConfigurableProperies?.FirstOrDefault(p => p.HasSubject);

                if (property?.PropertyInfo != null && this.BoundValue != null && this.selectedSecondaryValue != null)
                {
                    // The key is passed as a string, and SetValueEx receives the target property
                    // so it can convert the string to that property's type.
                    PropertyInfoExtensions.SetValueEx(property.PropertyInfo, this.BoundValue, $"{this.selectedSecondaryValue}");
                }
                await OnChange.InvokeAsync();
            }
            catch(Exception ex)
            {
                System.Console.WriteLine($"{ex.Message}");
            }
        }

        /// <summary>
        /// Writes selectedValue into the first configurable property, whether or not that property
        /// has a subject. Exceptions are written to the console and swallowed.
        /// </summary>
        private async Task OnValueChanged()
        {
            try
            {
                var property = SelectedConditionConfiguration?.ConfigurableProperies.FirstOrDefault();
                if (property?.PropertyInfo != null && this.BoundValue != null && this.selectedValue != null)
                {
                    PropertyInfoExtensions.SetValueEx(property.PropertyInfo, this.BoundValue, $"{this.selectedValue}");
                }

                // Raised even when nothing was written, for example when no value is selected yet.
                await OnChange.InvokeAsync(); 
            }
            catch (Exception ex)
            {
                System.Console.WriteLine($"{ex.Message}");
            }
        }

        /// <summary>
        /// Stores the chosen operator on the first configurable property's operator slot.
        /// </summary>
        private void OnOperatorChanged()
        {
            var property = SelectedConditionConfiguration?.ConfigurableProperies.FirstOrDefault();
            property.OperatorPropertyInfo.SetValue(BoundValue, this.selectedOperator);
        }

        /// <summary>
        /// Compound conditions have no operator or value of their own, because their child editors
        /// build their own lists.
        /// </summary>
        private void SetupCondition()
        {
            if (!isCompoundCondition)
            {
                SetOperators();
                SetValues();
                SetSecondaryValues();
            }
        }

        /// <summary>
        /// Builds id and header-text pairs for the definition's components whose type publishes at
        /// least one property.
        /// </summary>
        private void SetPublishedPropertyValues()
        {
            var typesThatPublishProperties = WorkflowConfiguration.GetComponentConfigurationInformation()
                .Where(x => x.PublishedProperties.Count > 0 && x.WorkflowComponent != null)
                .Select(x => x.WorkflowComponent)
                .ToList();

            var valueEntries = new List<KeyValuePair<string, string>>();

            Console.WriteLine(typesThatPublishProperties.Count);

            // Without a definition, the previous publishedPropertiesValueList is kept unchanged.
            if (Definition != null)
            {
                valueEntries
                .AddRange(Definition.Components
                .OfType<IWorkflowComponent>()
                .Where(x => typesThatPublishProperties.Contains(x.GetType()))
                .Select(c =>
                         new KeyValuePair<string, string>(c.DefinitionComponentId.ToString(), c.HeaderText.GetValue(CultureInfo.CurrentCulture.Name)))
                .ToList());

                publishedPropertiesValueList = valueEntries;
            }
        }

        /// <summary>
        /// The list is reset to null first, so a configuration without operators hides the
        /// drop-down instead of showing stale entries.
        /// </summary>
        private void SetOperators()
        {
            operatorList = null;
            var property = SelectedConditionConfiguration?.ConfigurableProperies.FirstOrDefault();
            if (property != null)
            {
                // Operators of None, or null, mean the property takes no operator.
                if (property.ConditionOperators != null && property.ConditionOperators.Value != WorkflowConditionOperators.None)
                {
                    // Each operator returned by GetFlags becomes a pair of the operator and its
                    // localized description.
                    var operators = property.ConditionOperators?.GetFlags().ToList();

                    if (operators != null && operators.Count() > 0)
                    {
                        operatorList = operators
                            .Select(x => new KeyValuePair<WorkflowConditionOperators, string>(x, ZenlariaLocalizer[x.GetDescription()]))
                            .ToList();
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilt from scratch on every setup, so it always reflects the components currently in
        /// the definition.
        /// </summary>
        private void SetSecondaryValues()
        {
            secondaryValueList = new List<KeyValuePair<string, string>>();

            // Header text is read for the current culture's name, for example "en-US".
            if (Definition != null)
            {
                secondaryValueList
                .AddRange(Definition.Components
                .OfType<IWorkflowComponent>()
                .Select(c =>
                         new KeyValuePair<string, string>(c.DefinitionComponentId.ToString(), c.HeaderText.GetValue(CultureInfo.CurrentCulture.Name)))
                .ToList());
            }
        }

        /// <summary>
        /// Fills valueList from the preloaded values that match both the selected condition name
        /// and the property name. It stays null when nothing matches.
        /// </summary>
        private void SetValues()
        {
            valueList = null;
            try
            {
                // The name check covers an unmatched configuration, which also keeps the
                // dereference below from running on null.
                if (WorkflowConditionValues != null && SelectedConditionConfigurationName != null)
                {
                    var properties = SelectedConditionConfiguration.ConfigurableProperies;

                    var primaryProperty = properties?.FirstOrDefault(p => !p.HasSubject);
                    var secondaryProperty = properties?.FirstOrDefault(p => p.HasSubject);

                    if (primaryProperty != null)
                    {
                        var conditionValues = WorkflowConditionValues
                       .Where(x => x.ConditionName == SelectedConditionConfigurationName && x.PropertyName == primaryProperty.PropertyName)
                       .FirstOrDefault();

                        if (conditionValues?.Values != null)
                        {
                            valueList = new List<KeyValuePair<string, string>>();
                            foreach (var value in conditionValues?.Values)
                            {
                                valueList.Add(new KeyValuePair<string, string>(value.Key, ZenlariaLocalizer[value.Value]));
                            }
                        }
                    }
                    // When both properties exist and the secondary one has values, its list
                    // replaces the primary list, because both branches assign valueList.
                    if (secondaryProperty != null)
                    {
                        var conditionValues = WorkflowConditionValues
                       .Where(x => x.ConditionName == SelectedConditionConfigurationName && x.PropertyName == secondaryProperty.PropertyName)
                       .FirstOrDefault();

                        if (conditionValues?.Values != null)
                        {
                            valueList = new List<KeyValuePair<string, string>>();
                            foreach (var value in conditionValues?.Values)
                            {
                                valueList.Add(new KeyValuePair<string, string>(value.Key, ZenlariaLocalizer[value.Value]));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs and rethrows, so the failure reaches OnParametersSet or the event handler
                // that called setup.
                Console.WriteLine(ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Builds the markup by hand with fixed sequence numbers per branch, so Blazor's diff
        /// matches the same elements between renders.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "condition-container");
            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "form-item condition-item");
            builder.OpenElement(6, "div");
            builder.AddAttribute(7, "class", "condition-template");

            // A null condition shows only the add button, and the button's OnAddCondition creates
            // the first condition.
            if (Value == null)
            {
                builder.OpenElement(9, "div");
                builder.AddAttribute(10, "class", "p-2");
                builder.OpenComponent<TelerikButton>(12);
                builder.AddAttribute(13, "ButtonType", ButtonType.Button);
                builder.AddAttribute(14, "Enabled", Enabled);
                builder.AddAttribute(15, "Icon", (object)FontIcon.Plus);
                builder.AddAttribute(16, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, OnAddCondition));
                builder.AddAttribute(17, "ThemeColor", "primary");
                builder.AddAttribute(18, "ChildContent", (RenderFragment)(contentBuilder =>
                {
                    contentBuilder.AddContent(19, ZenlariaLocalizer["workflow_defintion_condition_add_button"].Value);
                }));
                builder.CloseComponent();
                builder.CloseElement();
            }
            else
            {
                builder.OpenElement(20, "div");
                // The compound-condition class is added only for AND/OR conditions.
                builder.AddAttribute(21, "class", "condition " + (isCompoundCondition ? "compound-condition" : string.Empty));

                if (isCompoundCondition)
                {
                    builder.OpenElement(23, "div");
                    // The left operand is rendered as a nested editor one level deeper. Its
                    // ValueChanged writes into this condition's first property instead of
                    // replacing this editor's Value.
                    builder.OpenComponent<ComponentConditionConfiguration>(25);
                    builder.AddAttribute(26, "Enabled", Enabled);
                    builder.AddAttribute(27, "Depth", Depth + 1);
                    builder.AddAttribute(28, "Definition", Definition);
                    builder.AddAttribute(29, "Value", Condition1);
                    builder.AddAttribute(30, "ValueChanged", EventCallback.Factory.Create<IWorkflowCondition>(this, value => Condition1 = value));
                    builder.CloseComponent();
                    builder.CloseElement();
                }

                // Sequence numbers 31 to 46 are used by this drop-down, which is why the next
                // element starts at 47.
                BuildDropDownList(
                    builder,
                    31,
                    "active-conditions",
                    conditionList,
                    EventCallback.Factory.Create<object>(this, OnConditionChanged),
                    ZenlariaLocalizer["workflow_condition_conditionselector_default"].Value,
                    "200px",
                    SelectedConditionConfigurationName,
                    EventCallback.Factory.Create<string>(this, value => SelectedConditionConfigurationName = value),
                    () => SelectedConditionConfigurationName,
                    ConditionHeight);

                // The right operand follows the selector, so an AND/OR reads as left, operator,
                // right.
                if (isCompoundCondition)
                {
                    builder.OpenElement(47, "div");
                    builder.OpenComponent<ComponentConditionConfiguration>(49);
                    builder.AddAttribute(50, "Enabled", Enabled);
                    builder.AddAttribute(51, "Depth", Depth + 1);
                    builder.AddAttribute(52, "Definition", Definition);
                    builder.AddAttribute(53, "Value", Condition2);
                    builder.AddAttribute(54, "ValueChanged", EventCallback.Factory.Create<IWorkflowCondition>(this, value => Condition2 = value));
                    builder.CloseComponent();
                    builder.CloseElement();
                }
                else if (AssignmentSlotCondition != null)
                {
                    // Assignment-slot conditions delegate all editing to their own component and
                    // take the slots from the definition.
                    builder.OpenComponent<AssignmentSlotConditionConfiguration>(55);
                    builder.AddAttribute(56, "Enabled", Enabled);
                    builder.AddAttribute(57, "AssignmentSlots", Definition.AssignmentSlots);
                    builder.AddAttribute(58, "Condition", AssignmentSlotCondition);
                    builder.CloseComponent();
                }
                else
                {
                    if (StepPropertyConditionSelected)
                    {
                        // The step-property editor receives HolderValue, the object captured in
                        // OnParametersSet, instead of Value.
                        builder.OpenComponent<StepPropertyConfiguration>(59);
                        builder.AddAttribute(60, "Definition", Definition);
                        builder.AddAttribute(61, "BoundValue", HolderValue);
                        builder.CloseComponent();
                    }

                    if (HasSecondaryConfigurProperty && !StepPropertyConditionSelected)
                    {
                        builder.AddMarkupContent(62, "<span style=\"color: black; font-size: 14px;\">&nbsp; For &nbsp;</span>");
                        secondaryValueListDefaultText = ZenlariaLocalizer["workflow_condition_conditionselector_step"];

                        // Uses sequence numbers 63 to 78. Its OnChange writes the chosen component
                        // id into the subject property.
                        BuildDropDownList(
                            builder,
                            63,
                            "active-secondary-conditions",
                            secondaryValueList,
                            EventCallback.Factory.Create<object>(this, OnSubjectChanged),
                            secondaryValueListDefaultText,
                            "200px",
                            selectedSecondaryValue,
                            EventCallback.Factory.Create<string>(this, value => selectedSecondaryValue = value),
                            () => selectedSecondaryValue,
                            SecondaryValueHeight);
                    }

                    // Uses sequence numbers 79 to 94 and binds the nullable operator directly, so
                    // the ValueField Key carries the enum value.
                    if (operatorList != null && operatorList.Count > 0 && !StepPropertyConditionSelected)
                    {
                        BuildDropDownList(
                            builder,
                            79,
                            "conditional-operator",
                            operatorList,
                            EventCallback.Factory.Create<object>(this, OnOperatorChanged),
                            ZenlariaLocalizer["workflow_condition_operatorselector_default"].Value,
                            "110px",
                            selectedOperator,
                            EventCallback.Factory.Create<WorkflowConditionOperators?>(this, value => selectedOperator = value),
                            () => selectedOperator,
                            OperatorHeight);
                    }

                    // Uses sequence numbers 95 to 110, and OnValueChanged copies the chosen key
                    // into the condition.
                    if (valueList != null && valueList.Count > 0 && !StepPropertyConditionSelected)
                    {
                        BuildDropDownList(
                            builder,
                            95,
                            "conditional-value",
                            valueList,
                            EventCallback.Factory.Create<object>(this, OnValueChanged),
                            ZenlariaLocalizer["workflow_condition_valueselector_default"].Value,
                            "200px",
                            selectedValue,
                            EventCallback.Factory.Create<string>(this, value => selectedValue = value),
                            () => selectedValue,
                            ValueHeight);
                    }
                }

                // Closes the condition div opened for a non-null Value.
                builder.CloseElement();
            }

            // These three closes match the container, form-item and template divs opened at the
            // start, in reverse order.
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// Renders a Telerik drop down bound to the Key/Value pairs of the given list.
        /// Uses sixteen sequence numbers starting at <paramref name="sequence"/>.
        /// </summary>
        private void BuildDropDownList<TItem, TValue>(
            RenderTreeBuilder builder,
            int sequence,
            string cssClass,
            IEnumerable<TItem> data,
            EventCallback<object> onChange,
            string defaultText,
            string width,
            TValue value,
            EventCallback<TValue> valueChanged,
            Expression<Func<TValue>> valueExpression,
            string popupHeight)
        {
            // TextField and ValueField name the Key/Value properties of the pairs. Any item type
            // without those two properties would not bind.
            builder.OpenComponent<TelerikDropDownList<TItem, TValue>>(sequence);
            builder.AddAttribute(sequence + 1, "Class", cssClass);
            builder.AddAttribute(sequence + 2, "Data", data);
            builder.AddAttribute(sequence + 3, "Enabled", Enabled);
            builder.AddAttribute(sequence + 4, "TextField", "Value");
            builder.AddAttribute(sequence + 5, "ValueField", "Key");
            builder.AddAttribute(sequence + 6, "OnChange", onChange);
            builder.AddAttribute(sequence + 7, "DefaultText", defaultText);
            builder.AddAttribute(sequence + 8, "Width", width);
            builder.AddAttribute(sequence + 9, "Value", value);
            builder.AddAttribute(sequence + 10, "ValueChanged", valueChanged);
            builder.AddAttribute(sequence + 11, "ValueExpression", valueExpression);
            // The popup is always 300px wide, and its height comes from the matching height
            // property, either 175px or auto.
            builder.AddAttribute(sequence + 12, "DropDownListSettings", (RenderFragment)(settingsBuilder =>
            {
                settingsBuilder.OpenComponent<DropDownListPopupSettings>(sequence + 13);
                settingsBuilder.AddAttribute(sequence + 14, "Width", "300px");
                settingsBuilder.AddAttribute(sequence + 15, "Height", popupHeight);
                settingsBuilder.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
