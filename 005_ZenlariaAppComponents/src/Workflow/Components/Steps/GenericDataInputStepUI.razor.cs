/*
 * Renders one workflow step as a label beside a single generic input control, and writes the
 * user's input back onto the step. OnInitializedAsync hooks the step's SaveComponent event, builds
 * a factory from the customer and system services, and awaits LoadData. LoadData reads the label
 * and current value and asks the factory for a topic object that supplies the control type, list
 * data and validation. BuildRenderTree draws the control only once that topic exists. Edits pass
 * through SelectedGenericValueChanged into GenericValue, CustomFieldText and VerificationStatus,
 * and saving hands the step to the workflow's step provider.
 */
#nullable disable
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.Component;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.DataItemAttribute;
using Zenlaria.Lms.Api.Enumeration.Workflow;
using Microsoft.Extensions.Localization;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;
using Zenlaria.Shared.Api.Models;
using Zenlaria.Shared.Api.Models.Workflow;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.App.Components.Workflow.Components.Steps;

/// <summary>
/// Class that represents the GenericDataInputStepUI component.
/// </summary>
public class GenericDataInputStepUI : WorkflowComponentUIBase<GenericDataInputStep>

{
  /// <summary>
  /// The scoped style attribute of the component.
  /// </summary>
  private const string CssScope = "b-h8a6krai16";

  /// <summary>
  /// Assigned in OnInitializedAsync before LoadData runs, because LoadData calls it without a null
  /// check.
  /// </summary>
  private GenericInputDataStepFactory genericFactoryClass;

  /// <summary>
  /// Gets or sets the Lang.
  /// </summary>
  [Inject] private IStringLocalizer<Lang> Lang { get; set; }

  /// <summary>
  /// Gets or sets the process event service.
  /// </summary>
  [Inject] private IProcessEventService ProcessEventService { get; set; }

  /// <summary>
  /// Gets or sets the CustomerService
  /// </summary>
  [Inject] private ICustomerService CustomerService { get; set; }

  /// <summary>
  /// Gets or sets the SystemService
  /// </summary>
  [Inject] private ISystemService SystemService { get; set; }

  /// <summary>
  /// Gets or sets the list
  /// </summary>
  private List<ListInfo> LstData { get; set; } = new();

  /// <summary>
  /// Gets or sets the LabelText
  /// </summary>
  private string LabelText { get; set; } = string.Empty;
  
  /// <summary>
  /// Gets or sets the LabelValue
  /// </summary>
  private string LabelValue { get; set; }
  
  /// <summary>
  /// Gets or sets the topic
  /// </summary>
  private IWorkflowTopic TopicClass { get; set; }

  /// <summary>
  /// Gets or sets the component type
  /// </summary>
  private ComponentType CompType { get; set; }

  /// <summary>
  /// Gets or sets a value indicating whether the Generic Config is incompleted
  /// </summary>
  private bool IsGenericConfigIncomplete { get; set; }

  /// <summary>
  /// The OnInitializedAsync method.
  /// </summary>
  /// <returns>a Task.</returns>
  protected override async Task OnInitializedAsync()

  {
    // Saving the step then pushes the edited properties through the step provider in
    // OnSaveComponent.
    this.Component.SaveComponent += this.OnSaveComponent;
    // This must come before LoadData, since LoadData uses the factory to resolve the topic.
    this.genericFactoryClass = new GenericInputDataStepFactory(CustomerService, SystemService);
    await base.OnInitializedAsync();
    // Runs after base initialization, so the topic is resolved last; the render that follows this
    // await shows the control.
    await this.LoadData();
  }

  /// <summary>
  /// Builds the render tree of the component.
  /// </summary>
  /// <param name="builder">the render tree builder.</param>
  protected override void BuildRenderTree(RenderTreeBuilder builder)
  {
    // With no bound step nothing is rendered, not even the wrapper div.
    if (this.Component == null)
    {
      return;
    }

    builder.OpenElement(0, "div");
    builder.AddAttribute(1, "class", "generic-data-step");
    // The scoped attribute is added without a value so that the component's isolated styles match
    // this element.
    builder.AddAttribute(2, CssScope);
    builder.OpenComponent<StepUI>(3);
    builder.AddComponentParameter(4, "Enabled", this.Enabled);
    builder.AddComponentParameter(5, "WorkflowStep", this.Component);
    builder.AddComponentParameter(6, "WorkflowContext", this.WorkflowContext);
    // StepUI draws the step frame, and the grid layout below is passed to it as its child content.
    builder.AddAttribute(7, "ChildContent", (RenderFragment)(stepBuilder =>
    {
      stepBuilder.OpenComponent<TelerikGridLayout>(8);
      stepBuilder.AddComponentParameter(9, "ColumnSpacing", "0.5rem");
      stepBuilder.AddComponentParameter(10, "RowSpacing", "1rem");
      // Two columns of 1.5fr each split the width into equal halves, one for the label and one for
      // the value.
      stepBuilder.AddAttribute(11, "GridLayoutColumns", (RenderFragment)(columnsBuilder =>
      {
        columnsBuilder.OpenComponent<GridLayoutColumn>(12);
        columnsBuilder.AddComponentParameter(13, "Width", "1.5fr");
        columnsBuilder.CloseComponent();
        columnsBuilder.OpenComponent<GridLayoutColumn>(15);
        columnsBuilder.AddComponentParameter(16, "Width", "1.5fr");
        columnsBuilder.CloseComponent();
      }));
      stepBuilder.AddAttribute(17, "GridLayoutRows", (RenderFragment)(rowsBuilder =>
      {
        rowsBuilder.OpenComponent<GridLayoutRow>(18);
        rowsBuilder.AddComponentParameter(19, "Height", "1rem");
        rowsBuilder.CloseComponent();
        rowsBuilder.OpenComponent<GridLayoutRow>(21);
        rowsBuilder.AddComponentParameter(22, "Height", "1rem");
        rowsBuilder.CloseComponent();
      }));
      // Both items sit in row 1, so the label and the control appear side by side.
      stepBuilder.AddAttribute(23, "GridLayoutItems", (RenderFragment)(itemsBuilder =>
      {
        itemsBuilder.OpenComponent<GridLayoutItem>(24);
        itemsBuilder.AddComponentParameter(25, "Row", (int?)1);
        itemsBuilder.AddAttribute(26, "ChildContent", (RenderFragment)(labelBuilder =>
        {
          labelBuilder.OpenElement(27, "label");
          labelBuilder.AddAttribute(28, CssScope);
          labelBuilder.AddContent(29, this.LabelText);
          labelBuilder.CloseElement();
        }));
        itemsBuilder.CloseComponent();
        itemsBuilder.OpenComponent<GridLayoutItem>(31);
        itemsBuilder.AddComponentParameter(32, "Row", (int?)1);
        itemsBuilder.AddComponentParameter(33, "Class", "value-right");
        itemsBuilder.AddAttribute(34, "ChildContent", (RenderFragment)(valueBuilder =>
        {
          // TopicClass stays null until LoadData finishes, or for good if InstanceProperties was
          // null, and the value cell is left empty in that case.
          if (this.TopicClass != null)
          {
            valueBuilder.OpenElement(35, "div");
            valueBuilder.AddAttribute(36, "class", "generic-data-comp");
            valueBuilder.AddAttribute(37, CssScope);
            valueBuilder.OpenComponent<GenericData>(38);
            valueBuilder.AddComponentParameter(39, "CompType", this.TopicClass.CompType);
            valueBuilder.AddComponentParameter(40, "GenericValue", this.Component.GenericValue);
            valueBuilder.AddComponentParameter(41, "Validate", this.TopicClass.Validate);
            valueBuilder.AddComponentParameter(42, "ListData", this.TopicClass.ListData);
            valueBuilder.AddComponentParameter(43, "Validation", this.TopicClass.Validation);
            // Binding the callback to this component makes it re-render after a value change.
            valueBuilder.AddComponentParameter(44, "ValueChanged",
              EventCallback.Factory.Create<string>(this, value => this.SelectedGenericValueChanged(value)));
            valueBuilder.CloseComponent();
            valueBuilder.CloseElement();
          }
        }));
        itemsBuilder.CloseComponent();
      }));
      stepBuilder.CloseComponent();
    }));
    builder.CloseComponent();
    builder.CloseElement();
  }

  /// <summary>
  /// On Save Button Component
  /// </summary>
  /// <param name="sender">the sender.</param>
  /// <param name="args">the ags.</param>
  private void OnSaveComponent(object sender, EventArgs args)

  {
    // Persistence is delegated to the provider, which reads GenericValue, CustomFieldText and
    // VerificationStatus as they were set by SelectedGenericValueChanged.
    WorkflowContext.WorkflowStepProvider.UpdateGenericInputStepProperties(Component, ProcessEventService);
  }

  /// <summary>
  /// Loads the Data required for the component.
  /// </summary>
  /// <returns>An awaitable Task.</returns>
  private async Task LoadData()

  {
    // When InstanceProperties is null nothing is loaded, so the label is empty and TopicClass
    // stays null.
    if (this.Component.InstanceProperties != null)

    {
      // Only the first LabelText entry is used; an empty list would throw here.
      this.LabelText = this.Component.LabelText[0].Value;
      // An unset DataType defaults to OuterString, so the factory always receives a data type.
      this.Component.DataType ??= (uint)ListDataType.OuterString;
      this.LabelValue = this.Component.GenericValue;
      // The factory picks the control description from the topic, data type, custom field and
      // customer id.
      this.TopicClass = await this.genericFactoryClass.GenericInputStepMapping(this.Component.Topic, this.Component.DataType,
        this.Component.CustomField, Component.InstanceProperties.CustomerId);
    }
  }

  /// <summary>
  /// Change the value of the Generic Component
  /// </summary>
  /// <param name="selectedValue">the new value.</param>
  private void SelectedGenericValueChanged(string selectedValue)
  {
    // The new value is stored in every case, including null or blank.
    this.Component.GenericValue = selectedValue;
    // CustomFieldText is updated only for the InnerOuterString data type and a non-null value; for
    // other types it is left unchanged.
    if (this.TopicClass?.DataType == (uint)ListDataType.InnerOuterString && selectedValue != null)
    {
      if (this.TopicClass?.ListData != null && this.TopicClass?.CompType != null
                                            && ((this.TopicClass.CompType == ComponentType.List)
                                                || (this.TopicClass.CompType == ComponentType.ListRadio)))
      {
        // For list controls the stored value is an item Id, so its display text is looked up. For
        // example, selecting "3" where ListData has Id "3" with Value "North" stores "North"; when
        // no Id matches, the text is an empty string.
        this.Component.CustomFieldText =
          this.TopicClass?.ListData.Where(s => s.Id == selectedValue)
            .Select(s => s.Value).FirstOrDefault() ?? string.Empty;
      }
      else
      {
        // For other control types the raw value is itself the text.
        this.Component.CustomFieldText = selectedValue;
      }
    }

    // Null, empty or whitespace-only input such as "  " sets the status to No; any other input
    // sets it to Yes.
    if (string.IsNullOrWhiteSpace(selectedValue))

    {
      this.Component.VerificationStatus = YesNoType.No;
    }
    else
    {
      this.Component.VerificationStatus = YesNoType.Yes;
    }
  }
}
