/*
 * Handles the editing interactions of the workflow definition component: save-as copying,
 * drag-and-drop reordering of workflow components and detail lists, selecting a component to edit,
 * and filling drop-downs and multi-selects from enums or loaded lookup data. OnSelect is the hub:
 * it sets EditingComponent, editIndex, ComponentConfiguration and the Yes/No and custom-field
 * flags. GetValuesforDataType, GetPropertyDataInfo and DropDownValueChanged then read that shared
 * state, so they depend on OnSelect having run for the current component. Edited values go back
 * onto the component through the PropertyInfo of each ConfigurableProperty, and multi-select
 * changes then call PreventSubmit.
 */
namespace Zenlaria.App.Components.WorkflowDefinitions
{
    #region Using Statements

    using System;
    using System.Collections.Generic;
    using System.Dynamic;
    using System.Linq;
    using System.Text.Json;
    using System.Text.Json.Nodes;
    using Flurl.Http;
    using Flurl.Util;
    using FluentValidation;
    using Microsoft.AspNetCore.Components;
    using Microsoft.AspNetCore.SignalR.Client;
    using Microsoft.CSharp.RuntimeBinder;
    using Telerik.Blazor;
    using Telerik.Blazor.Components;
    using Telerik.Blazor.Components.Grid;
    using System.Reflection;
    using System.ComponentModel;
    using Zenlaria.App.Components.Models;
    using Zenlaria.App.Components.ResourceFiles;
    using Zenlaria.App.Components.Validation;
    using Zenlaria.Lms.Api.Enumeration;
    using Zenlaria.Lms.Api.Enumeration.Extensions;
    using Zenlaria.Lms.Api.Enumeration.Workflow;
    using Zenlaria.Shared.Api.Models;
    using Zenlaria.Shared.Api.Models.System.CustomFields;
    using Zenlaria.Lms.Api.OmniaSignaling;
    using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
    using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;
    using Zenlaria.Shared.Workflow.Models;
    using Zenlaria.Shared.Api.Models.System;

    #endregion

    public partial class WorkflowDefinition : ComponentBase
    {
        /// <summary>
        /// Builds the starting model for "save as" from the loaded definition. Id is 0 and Name is
        /// empty, so the result is treated as a new definition that the user must name. Company,
        /// description, status, type, colour, icon and assignment slots carry over from the current
        /// definition.
        /// </summary>
        private Zenlaria.App.Components.WorkflowDefinition.Models.WorkflowDefinition CopyDefinition()
        {
            return new Zenlaria.App.Components.WorkflowDefinition.Models.WorkflowDefinition()
            {
                Id = 0,
                CompanyId = definition.CompanyId,
                Name = string.Empty,
                Description = definition.Description,
                Status = definition.Status,
                WorkflowType = definition.WorkflowType,
                BackgroundColor = definition.BackgroundColor,
                WorkflowIcon = definition.WorkflowIcon,
                AssignmentSlots = definition.AssignmentSlots,
            };
        }

        /// <summary>
        /// Must run before the save-as dialog is shown, because the dialog edits newDefinition.
        /// This fills it from the current definition before raising the flag.
        /// </summary>
        private void OpenSaveAs()
        {
            newDefinition = CopyDefinition();
            showSaveAs = true;
        }

        private void CancelSaveAs()
        {
            // Resets newDefinition to a blank model rather than leaving the abandoned copy. The
            // only preset value is the default background colour a new definition starts with.
            newDefinition = new Zenlaria.App.Components.WorkflowDefinition.Models.WorkflowDefinition()
            {
                BackgroundColor = "rgb(255, 220, 220)"
            };
            showSaveAs = false;
        }

        private void HandleInvalidSubmit()
        {
            ValidSubmit = false;
        }

        /// <summary>
        /// Reorders Components after a tree-list drag. The item is removed before the destination
        /// index is looked up, so the index refers to the list without it. Example: [A,B,C] with A
        /// dropped after C gives [B,C], where C is at 1; After makes it 2, and inserting yields
        /// [B,C,A].
        /// </summary>
        private void OnRowDrop(TreeListRowDropEventArgs<IWorkflowComponent> args)
        {
            Console.WriteLine("OnRowDrop start");

            Components.Remove(args.Item);

            if (args.DestinationItem is not null)
            {
                int index = Components.IndexOf(args.DestinationItem);

                // drop to the bottom half of the item; insert after
                if (args.DropPosition is TreeListRowDropPosition.After)
                {
                    index += 1;
                }

                Components.Insert(index, args.Item);
            }
            // Moving rows shifts positions, so editIndex is looked up again from the component
            // being edited. OnSelect is rerun with preserveOriginal set to false so the editor
            // state matches the moved item.
            if (this.editIndex != null && EditingComponent != null)
            {
                this.editIndex = this.Components.IndexOf(EditingComponent);
                OnSelect(new List<IWorkflowComponent> { EditingComponent }, false);
            }
            // Marks every component as expanded so that all rows stay open after the reorder.
            TreeListRef.SetStateAsync(new TreeListState<IWorkflowComponent>
            {
                ExpandedItems = this.Components
            });


            Console.WriteLine("OnRowDrop End");
        }

        /// <summary>
        /// Removes the dragged items from AvailableDetails first. InsertItem then places them in
        /// whichever list belongs to the destination grid, so a drop inside the same grid acts as a
        /// reorder.
        /// </summary>
        private void OnAvailableDetailsDrop(GridRowDropEventArgs<string> args)
        {
            foreach (string item in args.Items)
                AvailableDetails.Remove(item);

            InsertItem(args);
        }

        /// <summary>
        /// Same as the available-details handler, but the dragged items are taken out of
        /// SelectedDetails before reinsertion.
        /// </summary>
        private void OnSelectedDetailsDrop(GridRowDropEventArgs<string> args)
        {
            foreach (string item in args.Items)
                SelectedDetails.Remove(item);

            InsertItem(args);
        }

        /// <summary>
        /// The destination list is chosen by comparing the grid reference: AvailableDetailsGrid
        /// maps to AvailableDetails, and every other grid maps to SelectedDetails.
        /// </summary>
        void InsertItem(GridRowDropEventArgs<string> args)
        {
            Console.WriteLine("InsertItem Start");
            List<string> destination = args.DestinationGrid == AvailableDetailsGrid ? AvailableDetails : SelectedDetails;

            // With no destination row, the items go to the top of the list (index 0).
            int index = 0;

            if (args.DestinationItem != null)
            {
                index = destination.IndexOf(args.DestinationItem);

                // drop to the bottom half of the item; insert after
                if (args.DropPosition is GridRowDropPosition.After)
                {
                    // Example: dropping onto the lower half of the row at index 2 inserts at 3,
                    // directly after it.
                    index += 1;
                }
            }

            // IndexOf returns -1 when the destination item is not in the chosen list, so the index
            // is clamped to 0 and the items are inserted at the top.
            if (index < 0)
                index = 0;

            destination.InsertRange(index, args.Items);
            Console.WriteLine("InsertItem End");
        }

        /// <summary>
        /// Only the first selected component is edited. An empty selection leaves all editor state
        /// as it was.
        /// </summary>
        private void OnSelect(IEnumerable<IWorkflowComponent> components, bool preserveOriginal = true)
        {
            Console.WriteLine("Onselect Start");
            if (components.Any())
            {
                EditingComponent = components.First();
                this.editIndex = this.Components.IndexOf(EditingComponent);
                Console.WriteLine($"Is Definition Readonly: {EditingComponent.IsDefinitionReadOnly}");
                // Read-only components are shown disabled and get the read-only CSS class. Every
                // other component gets no extra class.
                EditingComponentEnabled = !EditingComponent.IsDefinitionReadOnly;
                EditingComponentClass = EditingComponent.IsDefinitionReadOnly ? "workflow-definition-readonly" : string.Empty;
                if (EditingComponent.HeaderText == null)
                {
                    // A component with no header text gets localized multilingual values seeded
                    // from its configured display name, so the editor always has a header to show.
                    EditingComponent.HeaderText = LocalizationInformation.InitializeMultiLingualValues(ZenlariaLocalizer, null, WorkflowConfiguration.GetDisplayName(EditingComponent));
                }

                if (EditingComponent is IWorkflowStep workflowStep)
                {
                    // The flags are compared with true, so both false and an unset value map to
                    // YesNoType.No.
                    if (workflowStep.AutoCollapseOnCompletion == true)
                    {
                        autoCollapseOnCompletion = YesNoType.Yes;
                    }
                    else
                    {
                        autoCollapseOnCompletion = YesNoType.No;
                    }

                    if (workflowStep.CollapseCompletedOnOpen == true)
                    {
                        collapseOnCompletion = YesNoType.Yes;
                    }
                    else
                    {
                        collapseOnCompletion = YesNoType.No;
                    }
                    if (workflowStep.WorkflowHeader is not null)
                    {
                        selectedHeaderComponentTypeName = workflowStep.WorkflowHeader.GetType().Name;
                    }
                    else
                    {
                        // A step without a header clears the chosen header type and hides the
                        // header section.
                        selectedHeaderComponentTypeName = null;
                        showStepHeader = false;
                    }
                }

                var selectedType = EditingComponent.GetType();
                var selectedTypeAttributes = selectedType.GetInterfaces().ToList();
                // The header interface is tested before the step interface, so a type implementing
                // both counts as a Header. A type implementing neither leaves
                // selectedComponentType at its previous value.
                if (selectedTypeAttributes.Contains(typeof(IWorkflowHeader)))
                {
                    selectedComponentType = WorkflowComponentType.Header;
                }
                else if (selectedTypeAttributes.Contains(typeof(IWorkflowStep)))
                {
                    selectedComponentType = WorkflowComponentType.Step;
                }

                // Finds the configuration entry whose component type has the same full name as the
                // runtime type of the selected component. When no entry matches,
                // ComponentConfiguration keeps its previous value.
                foreach (var item in WorkflowConfiguration.GetComponentConfigurationInformation().Where(x => x.WorkflowComponentType == this.selectedComponentType).ToList())
                {
                    if (item == null)
                    {
                        continue;
                    }
                    var isSameClass = item.WorkflowComponent?.FullName?.Equals(selectedType.FullName);
                    if (isSameClass == true)
                    {

                        this.ComponentConfiguration = item;
                        // If the component has no Topic property, or its value is null, the topic
                        // falls back to boxed 0. That value then fails the TopicList.Customer
                        // equality check, so the custom-field flag is cleared.
                        var topicReference = item.ConfigurableProperies.Where(c => c.PropertyName == "Topic")?.FirstOrDefault()?.PropertyInfo?.GetValue(EditingComponent) ?? 0;

                        foreach (ConfigurableProperty configurableProperty in item.ConfigurableProperies)
                        {
                            if (configurableProperty == null)
                            {
                                continue;
                            }
                            // The custom-field flag changes only when the configuration has a
                            // DataType property. Without one, the flag keeps its previous value.
                            if (configurableProperty.PropertyName == "DataType")
                            {
                                if (topicReference.Equals(TopicList.Customer))
                                {
                                    // The custom-field flag is true only when the topic is
                                    // CustomerData and the DataType value is
                                    // CustomerDataTypeList.CustomFields. Every other combination
                                    // clears it.
                                    var customerDataTypeValue = Convert.ToInt32(configurableProperty.PropertyInfo?.GetValue(EditingComponent) ?? 0);
                                    if (customerDataTypeValue == (int)CustomerDataTypeList.CustomFields)
                                    {
                                        this.isCustomFieldDataTypeSelected = true;
                                    }
                                    else
                                    {
                                        this.isCustomFieldDataTypeSelected = false;
                                    }

                                }
                                else
                                {
                                    this.isCustomFieldDataTypeSelected = false;
                                }
                            }
                        }
                    }
                }
            }
            Console.WriteLine("Onselect End");
        }

        private void OnStateChangedHandler(TreeListStateEventArgs<IWorkflowComponent> args)
        { }

        private void RowClicked(TreeListRowClickEventArgs args)
        { }

        private void SetupControllerConfiguration()
        {
            // Only a LoanFundingController gets a configuration component, with the controller and
            // this component passed as parameters.
            if (this.workflow?.Controller != null)
            {
                if (this.workflow?.Controller is LoanFundingController)
                {
                    this.controllerConfigruationComponentType = typeof(LoanFundingControllerConfiguration);
                    // The parameter dictionary is cleared first because Add throws on a key that
                    // already exists, as it would when setup runs a second time.
                    this.controllerConfigruationComponentTypeParams.Clear();
                    this.controllerConfigruationComponentTypeParams.Add("Controller", this.workflow.Controller);
                    this.controllerConfigruationComponentTypeParams.Add("Parent", this);
                    return;
                }
            }

            // With no matching controller, the configuration component is removed and the tab
            // index goes back to the first tab. The loan-funding branch returns early and keeps
            // the current tab.
            this.controllerConfigruationComponentType = null;
            this.configurationTabIndex = 0;
        }

        /// <summary>
        /// Maps each enum member to a pair: the key is the localized description shown to the user,
        /// and the value is the numeric value as a string (a member with value 2 gives "2"). The
        /// cast to int requires an int-based enum. Two members with the same localized text make
        /// Dictionary.Add throw.
        /// </summary>
        private Dictionary<string, string> GetListDataFromEnum(Type enumType)
        {
            var listModel = new Dictionary<string, string>();
            foreach (object item in
            Enum.GetValues(enumType))
            {
                listModel.Add(ZenlariaLocalizer[((Enum)item).GetDescription()], ((int)item).ToString());
            }
            return listModel;
        }

        /// <summary>
        /// Sets the list source of currentproperty from the current Topic value of
        /// EditingComponent. Generic and Customer select an enum, while CustomFields selects the
        /// opt_class table. It then builds the options from whichever source is set.
        /// </summary>
        private Dictionary<string, string> GetValuesforDataType(ConfigurableProperty currentproperty)
        {
            Dictionary<string, string> listModel = new Dictionary<string, string>();
            if (ComponentConfiguration != null && ComponentConfiguration.ConfigurableProperies != null)
            {
                foreach (var property in ComponentConfiguration.ConfigurableProperies)
                {
                    if (property != null)
                    {
                        if (property.PropertyName == "Topic")
                        {
                            // A missing or null Topic falls back to boxed 0, which is not a
                            // TopicList. In that case currentproperty keeps the list source it
                            // already had.
                            var topicValue = property.PropertyInfo?.GetValue(EditingComponent) ?? 0;

                            if (topicValue is TopicList)
                            {
                                switch (((TopicList)topicValue))
                                {
                                    case TopicList.Generic:
                                        currentproperty.ListEnumType = typeof(GenericDataTypeList);
                                        currentproperty.TableName = string.Empty;
                                        break;

                                    case TopicList.Customer:
                                        currentproperty.ListEnumType = typeof(CustomerDataTypeList);
                                        currentproperty.TableName = string.Empty;
                                        break;

                                    case TopicList.CustomFields:
                                        currentproperty.TableName = "opt_class";
                                        currentproperty.ListEnumType = null;
                                        break;
                                }
                            }
                        }
                    }
                }

                // An enum source takes priority over a table name. If neither is set, or
                // ComponentConfiguration is missing, the result is an empty dictionary.
                if (currentproperty.ListEnumType != null)
                {
                    listModel = GetListDataFromEnum(currentproperty.ListEnumType);
                }
                else if (currentproperty.TableName.IsNotNullOrWhiteSpace())
                {
                    listModel = GetListDataFromResponse(currentproperty.TableName);
                }

            }
            Console.WriteLine("GetValues End");
            return listModel;
        }

        /// <summary>
        /// Builds options from data the component has already loaded, keyed by display text with
        /// the id as the value. Table names other than the three handled here give an empty
        /// dictionary, and duplicate display texts make Add throw.
        /// </summary>
        private Dictionary<string, string> GetListDataFromResponse(string tableName)
        {
            var listModel = new Dictionary<string, string>();
            switch (tableName)
            {
                case "ext_doc_type":
                    // Only document types the customer can request are offered. The translation
                    // token is localized when present; otherwise the raw display name is used.
                    var validDocTypes = documentTypes.Items
                        .Where(d => d.IsCustomerRequestable);
                    foreach (var item in validDocTypes)
                    {
                        if (!string.IsNullOrEmpty(item.TranslationToken))
                        {
                            listModel.Add(ZenlariaLocalizer[item.TranslationToken], item.ExtDocTypeId.ToString());
                        }
                        else
                        {
                            listModel.Add(item.DisplayName, item.ExtDocTypeId.ToString());
                        }
                    }

                    break;
                case "opt_class":
                    if (optionClasses != null)
                    {
                        foreach (var item in optionClasses)
                        {
                            if (item.IsNotNullOrWhiteSpace())
                            {
                                // Each non-blank entry is parsed as an OptionClass member name.
                                // Enum.Parse throws for a name that is not defined. Here the
                                // description is used without passing it through the localizer.
                                var enumValue = (OptionClass)Enum.Parse(typeof(OptionClass), item);
                                var value = (int)enumValue;
                                listModel.Add(enumValue.GetDescription(), value.ToString());
                            }

                        }
                    }
                    break;

                case "custom_field":
                    if (customfields != null)
                    {
                        if (customfields != null)
                        {
                            foreach (var custom in customfields)
                            {
                                if (custom != null)
                                {
                                    // A custom field with no name is listed under an empty key.
                                    listModel.Add(custom.FieldName ?? string.Empty, custom.Id.ToString());
                                }
                            }
                        }
                    }
                    break;


            }
            return listModel;
        }

        /// <summary>
        /// Turns an enum into list items: Id is the member name, Value is its int value, and
        /// DisplayName is the localized description. A null type gives an empty list.
        /// </summary>
        private List<ListDataInfo> GetListDataInfoFromEnum(Type enumType)
        {
            var listModel = new List<ListDataInfo>();
            if (enumType == null)
            {
                return listModel;
            }
            foreach (object item in Enum.GetValues(enumType))
            {
                var val = new ListDataInfo();
                val.Value = (int)item;
                val.Id = Enum.GetName(enumType, (int)item) ?? string.Empty;
                val.DisplayName = ZenlariaLocalizer[((Enum)item).GetDescription()];
                listModel.Add(val);
            }
            return listModel;
        }

        /// <summary>
        /// Splits the enum options for a multi-select property into selected items and remaining
        /// source items. The selection comes from the pairs stored in the property value of
        /// EditingComponent.
        /// </summary>
        private void GetPropertyDataInfo(ConfigurableProperty property)
        {
            var sourceDataModel = new List<ListDataInfo>();

            var propertyInfo = property.PropertyInfo?.GetValue(EditingComponent);
            var propertyInfoKeyValuePairs = propertyInfo?.ToKeyValuePairs().ToList();
            var enumListDataSource = property.ListEnumType != null ? GetListDataInfoFromEnum(property.ListEnumType) : new List<ListDataInfo>();

            selectedListItems = new List<ListDataInfo>();
            sourceData = new List<ListDataInfo>();

            // Nothing stored yet means every enum option starts selected and the source list stays
            // empty.
            if (propertyInfoKeyValuePairs == null || propertyInfoKeyValuePairs.Count == 0)
            {
                selectedListItems = enumListDataSource;
            }
            else
            {
                foreach (var propertyInfoItem in propertyInfoKeyValuePairs)
                {
                    // Each stored pair becomes a selected item: the key is the Id and the value is
                    // parsed as int. The display text is looked up from the enum list by Id, so a
                    // key that is not in the enum gets a null DisplayName.
                    ListDataInfo dataItem = new ListDataInfo()
                    {
                        Id = propertyInfoItem.Item1,
                        Value = int.Parse(propertyInfoItem.Item2.ToString()),
                    };

                    dataItem.DisplayName = enumListDataSource.Where(s => s.Id == dataItem.Id).Select(d => d.DisplayName).FirstOrDefault();

                    selectedListItems.Add(dataItem);
                }

                // Example: with enum members A, B and C and a stored value of {A:1}, A is selected
                // and B and C remain in sourceData.
                foreach (var enumValue in enumListDataSource)
                {
                    if (propertyInfoKeyValuePairs.FindIndex(p => p.Item1 == enumValue.Id) == -1)
                    {
                        sourceDataModel.Add(enumValue);
                    }
                }
            }
            sourceData = sourceDataModel;
        }

        /// <summary>
        /// Prepares the header editor for a step. The header section starts hidden and is shown
        /// only when the step has a V1 or V2 header.
        /// </summary>
        private void GetStepDataInfo(IWorkflowStep workflowStep)
        {
            List<ListDataInfo> sourceDataModel = new List<ListDataInfo>();
            List<ListDataInfo> enumListDataSource = new List<ListDataInfo>();
            List<(string Key, object Value)>? propertyInfoKeyValuePairs = null;
            showStepHeader = false;

            var workflows = WorkflowConfiguration.GetComponentConfigurationInformation();
            var header = workflowStep.WorkflowHeader;
            // A V1 header gets the same selected/source split as GetPropertyDataInfo, applied to
            // its DisplayDetails value. The enum comes from the DisplayDetails property configured
            // for the exact header type.
            if (header is IWorkflowHeaderV1 headerComponent)
            {
                var dataDisplayProperty = headerComponent.DisplayDetails;
                propertyInfoKeyValuePairs = dataDisplayProperty?.ToKeyValuePairs().ToList();
                var stepDataDisplayProperty = workflows.FirstOrDefault(x => x.WorkflowComponent == headerComponent.GetType())?.ConfigurableProperies?.FirstOrDefault(x => x.PropertyName == "DisplayDetails");
                enumListDataSource = stepDataDisplayProperty?.ListEnumType != null ? GetListDataInfoFromEnum(stepDataDisplayProperty.ListEnumType) : new List<ListDataInfo>();

                selectedListItems = new List<ListDataInfo>();

                if (propertyInfoKeyValuePairs == null || propertyInfoKeyValuePairs.Count == 0)
                {
                    selectedListItems = enumListDataSource;
                }
                else
                {
                    foreach (var propertyInfoItem in propertyInfoKeyValuePairs)
                    {
                        ListDataInfo dataItem = new ListDataInfo()
                        {
                            Id = propertyInfoItem.Key,
                            Value = int.Parse(propertyInfoItem.Value.ToString()),
                        };

                        dataItem.DisplayName = enumListDataSource.Where(s => s.Id == dataItem.Id).Select(d => d.DisplayName).FirstOrDefault();

                        selectedListItems.Add(dataItem);
                    }

                    foreach (var enumValue in enumListDataSource)
                    {
                        if (propertyInfoKeyValuePairs.FindIndex(p => p.Key == enumValue.Id) == -1)
                        {
                            sourceDataModel.Add(enumValue);
                        }
                    }
                }
                sourceData = sourceDataModel;
                showStepHeader = true;
                // The early return means a header that implements both interfaces is handled only
                // as V1.
                return;
            }

            header = workflowStep.WorkflowHeader;
            if (header is IWorkflowHeaderV2 workflowHeaderV2)
            {
                editingComponentHeader = workflowHeaderV2;
                // For a V2 header, the header and its configured DetailSelections property are
                // stored so that the editor can bind to them directly.
                editingComponentHeaderDetialProperty = workflows.Where(x => x.WorkflowComponent == workflowHeaderV2.GetType()).SelectMany(type => type.ConfigurableProperies).FirstOrDefault(property => property.PropertyName == "DetailSelections");
                showStepHeader = true;
            }
        }

        /// <summary>
        /// Drop Down Value Changed
        /// </summary>
        private void DropDownValueChanged(EditingComponentInformation editingComponent, string value)
        {
            // Changing Topic rewires the list source of the DataType property, using the same
            // mapping as GetValuesforDataType. The value must be a TopicList name or number,
            // otherwise Enum.Parse throws.
            if (editingComponent.Property.PropertyName == "Topic")
            {
                if (ComponentConfiguration != null && ComponentConfiguration.ConfigurableProperies != null)
                {
                    foreach (var property in ComponentConfiguration.ConfigurableProperies)
                    {
                        if (property != null)
                        {
                            if (property.PropertyName == "DataType")
                            {
                                var topicValue = (TopicList)Enum.Parse(typeof(TopicList), value);

                                switch (topicValue)
                                {
                                    case TopicList.Generic:
                                        property.ListEnumType = typeof(GenericDataTypeList);
                                        property.TableName = string.Empty;
                                        break;

                                    case TopicList.Customer:
                                        property.ListEnumType = typeof(CustomerDataTypeList);
                                        property.TableName = string.Empty;
                                        break;

                                    case TopicList.CustomFields:
                                        property.TableName = "opt_class";
                                        property.ListEnumType = null;
                                        break;
                                }
                            }
                        }

                    }
                }

            }
            else if (editingComponent.Property.PropertyName == "DataType")
            {
                // The custom-field flag is set only when DataType uses the customer list and the
                // chosen value is CustomFields. The value must parse as an int for this check.
                if (value.IsNotNullOrWhiteSpace()
                    && editingComponent.Property.ListEnumType == typeof(CustomerDataTypeList)
                    && int.Parse(value) == (int)CustomerDataTypeList.CustomFields)
                {
                    this.isCustomFieldDataTypeSelected = true;
                }
                else
                {
                    this.isCustomFieldDataTypeSelected = false;
                    // Any other DataType choice clears the flag and also sets the CustomField
                    // property on the edited component to null, so no stale custom-field choice is
                    // kept.
                    ComponentConfiguration.ConfigurableProperies.Where(c => c.PropertyName == "CustomField")?.FirstOrDefault()?.PropertyInfo?.SetValue(editingComponent.EditingComponent, null);

                }
            }
        }

        /// <summary>
        /// Writes the multi-select result back to the component as a dictionary from Id to Value
        /// through reflection. A null selection stores an empty dictionary, and duplicate Ids make
        /// Add throw. PreventSubmit runs after every change.
        /// </summary>
        void SelectedValueChanged(IEnumerable<ListDataInfo> selectedLoanHeaderItems, EditingComponentInformation editingComponentInformation)
        {
            var values = new Dictionary<string, int>();
            if (selectedLoanHeaderItems != null)
            {
                foreach (var item in selectedLoanHeaderItems)
                {
                    values.Add(item.Id, item.Value);
                }
            }

            editingComponentInformation.Property.PropertyInfo?.SetValue(editingComponentInformation.EditingComponent, values);
            PreventSubmit();
        }

        /// <summary>
        /// A change to the V2 header detail selection only calls PreventSubmit. The selections
        /// themselves are not touched here.
        /// </summary>
        void SelectedHeaderDetailsChanged(IWorkflowHeaderV2 header)
        {
            PreventSubmit();
        }
    }
}
