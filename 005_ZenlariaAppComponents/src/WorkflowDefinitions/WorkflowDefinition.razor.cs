/*
 * Drives a Blazor editor that loads or creates a component workflow, lets the user add, configure
 * and delete its components and step headers, and saves it back through the definition provider.
 * Initialization runs InitializeComponents first, which builds the selectable component lists and
 * languages and fetches document types, custom fields and option classes. It then either
 * deserializes an existing definition's ConfigurationJson or builds a new workflow around a chosen
 * controller, and both paths finish in InitializeWorkflowAfterLoad. The shared Components list is
 * edited in between, and Submit copies it back into the workflow, serializes the workflow and adds
 * or updates the definition.
 */
using Microsoft.Extensions.Localization;
using Telerik.Blazor;
using Telerik.Blazor.Components;
using Telerik.Blazor.Components.TreeList;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.WorkflowDefinition.Models;
using Zenlaria.App.Components.Providers;
using Zenlaria.Lms.Api.Enumeration.Extensions;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Zenlaria.Shared.Api.Models;
using Zenlaria.Shared.Api.Models.System;
using Zenlaria.Shared.Api.Models.System.CustomFields;
using Zenlaria.Shared.Api.Models.User;
using Zenlaria.Shared.Workflow.Models;
using System.Reflection;
using Zenlaria.Lms.Api.Enumeration;
using Microsoft.AspNetCore.Components;

namespace Zenlaria.App.Components.WorkflowDefinitions;

public partial class WorkflowDefinition
{
    /// <summary>
    /// Non-zero loads that stored definition; zero creates a new workflow from
    /// NewDefinitionControllerTypeHashCode instead.
    /// </summary>
    [Parameter]
    public int DefinitionId { get; set; }
    /// <summary>
    /// Compared with GetHashCode of a controller type's FullName; on .NET string hash codes are
    /// randomized per process, so the value has to be computed in the same running process.
    /// </summary>
    [Parameter]
    public int NewDefinitionControllerTypeHashCode { get; set; }
    [Parameter] public EventCallback OnValidSubmit { get; set; }
    [Parameter] public EventCallback OnCancel { get; set; }
    [Inject] private IDocumentProvider DocumentProvider { get; set; }
    [Inject] private ISystemProvider SystemProvider { get; set; }
    /// <summary>
    /// Nullable: LoadData throws when it is missing, and Submit silently does nothing.
    /// </summary>
    [Inject] private IWorkflowDefinitionProvider? WorkflowDefinitionProvider { get; set; }
    [Inject] private IStringLocalizer<Zenlaria.App.Components.ResourceFiles.Lang>? ZenlariaLocalizer { get; set; }

    /// <summary>
    /// Screen-size flags read only by GetColumns.
    /// </summary>
    private bool IsXXLScreen { get; set; } = false;
    private bool IsXLScreen { get; set; } = false;
    private bool IsLScreen { get; set; } = false;
    private bool IsMDScreen { get; set; } = false;
    private bool IsSMScreen { get; set; } = false;
    private bool IsXSScreen { get; set; } = false;
    private bool showSaveAs =false;
    private bool ValidSubmit { get; set; } = false;
    /// <summary>
    /// The component currently being edited; header operations need it to implement IWorkflowStep.
    /// </summary>
    private IWorkflowComponent? EditingComponent { get; set; }


    /// <summary>
    /// Set only for version-2 headers, to the header's configurable property named
    /// "DetailSelections".
    /// </summary>
    private ConfigurableProperty editingComponentHeaderDetialProperty;

    private IWorkflowHeaderV2 editingComponentHeader;

    private Type? controllerConfigruationComponentType;

    private bool WarningWindowVisible { get; set; }
    private bool showStepHeader = false;

    /// <summary>
    /// Stays null until LoadData deserializes it or CreateInitialWorkflow builds it; Submit does
    /// nothing while it is null.
    /// </summary>
    private Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Workflow? workflow;
    private WorkflowComponentType selectedComponentType;
    private int? editIndex = null;
    private YesNoType? collapseOnCompletion = null;
    private YesNoType? autoCollapseOnCompletion = null;
    private int configurationTabIndex = 0;
    /// <summary>
    /// Holds a SerializedTypeName, which InitComponent resolves to a component type.
    /// </summary>
    private string? selectedComponentTypeName;

    private string? selectedHeaderComponentTypeName;
    private TelerikGrid<string> AvailableDetailsGrid { get; set; }
    private TelerikGrid<string> SelectedDetailsGrid { get; set; }
    private TelerikDropDownList<KeyValuePair<string, string>, string> LanguageDropdown { get; set; }
    /// <summary>
    /// True when the chosen language differs from the current UI culture; see
    /// EditingLanguageChanged.
    /// </summary>
    private bool IsEditingLanguage { get; set; } = false;
    private bool isCustomFieldDataTypeSelected = false;

    public void PreventSubmit()
    {
        ValidSubmit = false;
    }

    /// <summary>
    /// InitializeComponents is awaited first so lookups and languages exist before any workflow is
    /// loaded; exceptions from either step propagate to the renderer.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        await InitializeComponents();
        if (DefinitionId != 0)
        {
            await LoadData();
        }
        else
        {
            CreateInitialWorkflow();
        }

        await base.OnInitializedAsync();
    }

    private void CreateInitialWorkflow()
    {
        // Takes the first controller configuration whose type FullName hashes to the parameter
        // value, so on a hash collision the earlier configuration wins.
        var controllerConfig = WorkflowConfiguration.GetComponentConfigurationInformation()
            .Where(x => x.WorkflowComponentType == WorkflowComponentType.Controller)
            .ToList().Where(x => x.WorkflowComponent.FullName.GetHashCode() == NewDefinitionControllerTypeHashCode)
            .FirstOrDefault();

        if (controllerConfig?.WorkflowComponent == null)
        {
            throw new InvalidOperationException("Invalid workflow controller type.");
        }

        // Activator.CreateInstance needs a public parameterless constructor; the "as" cast yields
        // null for a type that is not an IWorkflowController, which reaches the else branch.
        var controller = (Activator.CreateInstance(controllerConfig.WorkflowComponent)
                          ?? throw new InvalidOperationException("Invalid workflow controller type."))
            as Zenlaria.Shared.Workflow.Models.IWorkflowController;
        if (controller != null)
        {
            workflow = Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Workflow.CreateWorkflowDefinition(controller);
        }
        else
        {
            throw new InvalidOperationException("Could not instantiate a controller of type: " + controllerConfig.WorkflowComponent.Name);
        }

        // Shares the post-load setup with LoadData; its slot copying and workflow-type steps run
        // only when definition is non-null.
        InitializeWorkflowAfterLoad();
    }

    private async Task LoadData()
    {
        if (WorkflowDefinitionProvider == null)
            throw new InvalidOperationException("Could Not load data: No instance of WorkflowDefinitionProvider found.");

        // Passes default as the cancellation token, so the call cannot be cancelled from here.
        var workflowDefinition =
            await WorkflowDefinitionProvider.GetDefinition(DefinitionId, default);
        // If the provider returns null, workflow stays null, nothing is initialized and a later
        // Submit does nothing.
        if (workflowDefinition != null)
        {
            definition = workflowDefinition;
            // The same settings type is used by Submit to serialize, keeping the round trip
            // consistent.
            var settings = new WorkflowSerializationSettings();
            workflow =
                Newtonsoft.Json.JsonConvert.DeserializeObject<Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Workflow>(
                    workflowDefinition.ConfigurationJson, settings);
            InitializeWorkflowAfterLoad();
        }
    }

    private void InitializeWorkflowAfterLoad()
    {
        if (workflow != null)
        {
            // AddComponent gives every loaded component a fresh WorkflowComponentId and a null
            // parent, so IDs from the JSON are replaced, every component becomes top-level, and
            // the controller is kept out of Components.
            foreach (var component in workflow.WorkflowComponents)
            {
                AddComponent(component);
            }
        }



        if (definition != null)
        {
            // Appends without deduplication, so running this twice would list each slot twice.
            foreach (var slot in definition.AssignmentSlots)
            {
                this.AssignmentSlots.Add(slot);
            }
        }

        if (workflow?.Controller != null && definition != null)
        {
            // The workflow type shown is the controller's display name, not a stored value.
            definition.WorkflowType =
                WorkflowConfiguration.GetDisplayName(workflow.Controller);
            SetupControllerConfiguration();
            UpdateWorkflowDetails();
        }
    }

    private void UpdateWorkflowDetails()
    {
        if (workflow?.Controller != null)
        {
            // Gets the details offered by the configuration whose component type has the same
            // FullName as the running controller.
            var controllerInfo = WorkflowConfiguration.GetComponentConfigurationInformation()
                .Where(x => x.WorkflowComponentType == WorkflowComponentType.Controller &&
                            x.WorkflowComponent?.FullName ==
                            workflow.Controller.GetType().FullName)
                .Select(x => x.ProvidedDetails).FirstOrDefault();


            // Localized controller display name, passed as the argument to the edit or create
            // header string.
            var componentName = ZenlariaLocalizer[workflow?.Controller != null ? WorkflowConfiguration.GetDisplayName(workflow.Controller) : string.Empty];
            if (DefinitionId != 0)
            {
                WorkflowDefintionHeadertext = ZenlariaLocalizer["workflow_definition_edit_header", componentName];
            }
            else
            {
                WorkflowDefintionHeadertext = ZenlariaLocalizer["workflow_definition_create_header", componentName];
            }

            // No matching configuration means no details can be offered, so both lists are
            // emptied.
            if (controllerInfo == null)
            {
                AvailableDetails.Clear();
                SelectedDetails.Clear();
                return;
            }

            // AddRange appends to whatever AvailableDetails already holds, and each already
            // displayed detail is then moved to SelectedDetails; for example, provided [A, B, C]
            // with displayed key B gives available [A, C] and selected [B].
            AvailableDetails.AddRange(controllerInfo);
            if (workflow?.DisplayDetails != null)
                foreach (var detail in workflow.DisplayDetails)
                {
                    AvailableDetails.RemoveAll(d => d == detail.Key);
                    SelectedDetails.Add(detail.Key);
                }
        }
        else
        {
            AvailableDetails.Clear();
            SelectedDetails.Clear();
        }
    }

    /// <summary>
    /// OnInitializedAsync awaits this, so the provider calls finish before loading continues and an
    /// exception rethrown after them reaches the caller.
    /// </summary>
    private async Task InitializeComponents()
    {
        try
        {
            var configurations = WorkflowConfiguration.GetComponentConfigurationInformation();
            // Every non-controller configuration becomes a selectable entry with a localized group
            // (its component type's description) and title, identified by its SerializedTypeName.
            SelectableComponentInformations = configurations.Where(x => x.WorkflowComponentType != WorkflowComponentType.Controller).Select(
                x => new SelectableComponentInformation(ZenlariaLocalizer[x.WorkflowComponentType?.GetDescription() ?? string.Empty], ZenlariaLocalizer[x.ComponentTitle], x.SerializedTypeName)).ToList();
            // Header components are the selectable ones whose group label equals the localized
            // label of the Header component type.
            SelectableHeaderComponentInformations = SelectableComponentInformations.Where(s => s.ComponentGroup == ZenlariaLocalizer[WorkflowComponentType.Header.GetDescription()].Value).ToList();
            // Maps each display label to its culture name; en-US and es-US get fixed labels, and
            // all other cultures use their EnglishName.
            foreach (var culture in LocalizationInformation.CulturesInfos)
            {
                string language;
                switch (culture.Name)
                {
                    case "en-US":
                        language = "English (US)";
                        break;
                    case "es-US":
                        language = "Español (US)";
                        break;
                    default:
                        language = culture.EnglishName;
                        break;
                }
                Languages.Add(language, culture.Name);
            }
            // The three provider calls run one after another, and a failure in any of them skips
            // the rest.
            documentTypes = await DocumentProvider.GetDocTypes();
            customfields = await SystemProvider.GetCustomFields(1);
            optionClasses = await SystemProvider.GetOptionClasses();
        }
        catch (Exception ex)
        {
            // Logs the full exception, then rethrow keeps the original stack trace.
            Console.WriteLine(ex.ToString());
            throw;
        }
    }
    /// <summary>
    /// The first true flag, checked from smallest to largest screen, decides the count; for
    /// example, IsLScreen and IsXLScreen both true gives 2, and no flag set gives 0.
    /// </summary>
    private int GetColumns()
    {
        int colums = 0;

        if (IsXSScreen == true)
        {
            colums = 1;
        }
        else if (IsSMScreen == true)
        {
            colums = 1;
        }
        else if (IsMDScreen == true)
        {
            colums = 1;
        }
        else if (IsLScreen == true)
        {
            colums = 2;
        }
        else if (IsXLScreen == true)
        {
            colums = 4;
        }
        else if (IsXXLScreen == true)
        {
            colums = 5;
        }

        return colums;
    }

    private void EditingLanguageChanged(object item)
    {
        // The item argument is ignored; for example, current culture "en-US" with "es-US" selected
        // sets editing on and the "language-edit" class.
        IsEditingLanguage = !SelectedLanguage.Equals(System.Globalization.CultureInfo.CurrentCulture.Name);
        languageEditingClass = IsEditingLanguage ? "language-edit" : string.Empty;
    }

    /// <summary>
    /// Detaches the header from the step being edited, if it is a step, and resets the header
    /// selection, both item lists and header visibility.
    /// </summary>
    private void OnClear()
    {
        IWorkflowStep? step = EditingComponent as IWorkflowStep;


        if (step != null)
        {
            step.WorkflowHeader = null;
        }

        selectedHeaderComponentTypeName = null;
        selectedListItems = new List<ListDataInfo>();
        sourceData = new List<ListDataInfo>();
        showStepHeader = false;
    }

    private void AddWorkflowHeaderComponent()
    {
        // State is reset before validation, so a failed attempt leaves the header panel hidden and
        // the lists empty.
        showStepHeader = false;
        selectedListItems = new List<ListDataInfo>();
        sourceData = new List<ListDataInfo>();
        selectedListItems = new List<ListDataInfo>();

        if (string.IsNullOrWhiteSpace(selectedHeaderComponentTypeName))
        {
            Console.WriteLine("No header component selected.");
            return;
        }

        // Headers attach only to workflow steps; any other component leaves everything unchanged.
        if (EditingComponent is not IWorkflowStep editingStep)
        {
            Console.WriteLine("EditingComponent is not a workflow step");
            return;
        }

        IWorkflowComponent? newHeaderComponent = InitComponent(selectedHeaderComponentTypeName);

        if (newHeaderComponent == null)
        {
            Console.WriteLine("Component of type " + selectedComponentTypeName + " was requested, but resolved nothing");
            return;
        }

        // Looks up the configuration by the header's exact runtime type.
        var headerComponentConfigInfo = WorkflowConfiguration
            .GetComponentConfigurationInformation().FirstOrDefault(x => x.WorkflowComponent == newHeaderComponent.GetType());
        
        // Version-1 headers take their selectable items from the enum type of their
        // "DisplayDetails" property.
        if (newHeaderComponent is IWorkflowHeaderV1 headerComponent)
        {
            var detailsProperty =
                headerComponentConfigInfo?.ConfigurableProperies?.Where(x => x.PropertyName == "DisplayDetails")
                    .FirstOrDefault();
            var detailsType = (detailsProperty?.ListEnumType);
            selectedListItems = GetListDataInfoFromEnum(detailsType);

            editingStep.WorkflowHeader = headerComponent;
            showStepHeader = true;
        }else if (newHeaderComponent is IWorkflowHeaderV2 headerComponentV2)
        {
            editingStep.WorkflowHeader = headerComponentV2; 
            editingComponentHeaderDetialProperty = headerComponentConfigInfo?.ConfigurableProperies?.Where(x => x.PropertyName == "DetailSelections")
                .FirstOrDefault();
            editingComponentHeader = headerComponentV2;
            showStepHeader = true;
        }
        else
        {
            // Neither header version: nothing is attached and the header panel stays hidden.
            Console.WriteLine("Could not create workflow header.");
        }
    }

    /// <summary>
    /// Adds the new component at top level, then sets the tree state to expand every component and
    /// select the new one. The await must finish before SelectedItems is read, so OnSelect opens
    /// the new component for editing.
    /// </summary>
    private async Task AddWorkflowComponent()
    {
        Console.WriteLine("AddworkflowComponentStart");
        if (string.IsNullOrWhiteSpace(selectedComponentTypeName))
        {
            Console.WriteLine("No component selected.");
            return;
        }

        var newComponent = InitComponent(selectedComponentTypeName);

        if (newComponent == null)
        {
            Console.WriteLine("Could not create component instance.");
            return;
        }

        Components.Add(newComponent);
        await TreeListRef.SetStateAsync(new TreeListState<IWorkflowComponent>()
        {
            ExpandedItems = Components,
            SelectedItems = new List<IWorkflowComponent> { newComponent },
        });
        this.OnSelect(TreeListRef.SelectedItems);
        Console.WriteLine("AddworkflowComponent End");
    }

    /// <summary>
    /// Resolves the configuration by exact SerializedTypeName match and creates the type through
    /// its parameterless constructor. The direct cast throws InvalidCastException for a type that
    /// is not an IWorkflowComponent. Returns null, after logging, at each lookup or creation
    /// failure.
    /// </summary>
    private IWorkflowComponent? InitComponent(string serializedComponentTypeName)
    {
        Console.WriteLine("InitComponent start");
        var componentConfigurationInformation = WorkflowConfiguration.GetComponentConfigurationInformation().FirstOrDefault(x =>
            x.SerializedTypeName != null && x.SerializedTypeName.Equals(serializedComponentTypeName));


        if (componentConfigurationInformation == null)
        {
            Console.WriteLine("Could not find component information.");
            return null;
        }

        var componentType = componentConfigurationInformation?.WorkflowComponent;

        if (componentType == null)
        {
            Console.WriteLine("Selected component has no type.");
            return null;
        }

        var instance = Activator.CreateInstance(componentType);
        if (instance == null)
        {
            Console.WriteLine("Could not create component instance.");
            return null;
        }

        var returnValue = (IWorkflowComponent)instance;
        // Fresh GUIDs and no parent make the instance a new top-level component.
        returnValue.DefinitionComponentId = Guid.NewGuid();
        returnValue.WorkflowComponentParentId = null;
        returnValue.WorkflowComponentId = Guid.NewGuid();
        // The header text starts from the localized display name of the component.
        returnValue.HeaderText = LocalizationInformation.InitializeMultiLingualValues(ZenlariaLocalizer, null,
            WorkflowConfiguration.GetDisplayName(returnValue));
        // Each configurable property declared exactly as List<MultiLingualValue> gets a freshly
        // initialized multilingual list, so no such property starts null.
        foreach (var prop in componentConfigurationInformation.ConfigurableProperies)
        {
            if (prop.PropertyInfo != null && prop.ValueType != null &&
                prop.ValueType.IsGenericType && prop.ValueType ==
                typeof(List<MultiLingualValue>))
            {
                prop.PropertyInfo.SetValue(returnValue,
                    LocalizationInformation.InitializeMultiLingualValues(ZenlariaLocalizer, null, null));
            }
        }

        Console.WriteLine("InitComponent end");
        return returnValue;
    }

    private void AddComponent(IWorkflowComponent component, Guid? parentId = null)
    {
        Console.WriteLine("Add component start");
        // Every call assigns a new ID, so calling it again on the same component changes that ID.
        component.WorkflowComponentId = Guid.NewGuid();
        component.WorkflowComponentParentId = parentId;
        // GetInterfaces includes inherited interfaces, so any controller, direct or derived, is
        // excluded from Components.
        if (!component.GetType().GetInterfaces().ToList().Contains(typeof(IWorkflowController)))
        {
            Components.Add(component);
        }
        Console.WriteLine("Add component end");
    }

    private async Task CancelButton()
    {
        await OnCancel.InvokeAsync();
    }

    /// <summary>
    /// Removes only the clicked item; entries whose WorkflowComponentParentId points to it stay in
    /// Components.
    /// </summary>
    private void DeleteComponent(TreeListCommandEventArgs args)
    {
        Console.WriteLine("DeleteComponent start");
        var comp = args.Item as IWorkflowComponent;

        if (comp != null) Components.Remove(comp);
        Console.WriteLine("DeleteComponent End");
    }
    private async Task Submit(bool saveNew)
    {
        if (workflow != null && WorkflowDefinitionProvider != null)
        {
            // Keeps only the controller, then appends Components in list order, so the list order
            // becomes the saved order.
            workflow.WorkflowComponents.RemoveAll(x => x != workflow.Controller);
            foreach (var component in Components)
            {
                workflow.WorkflowComponents.Add(component);
            }

            // Each selected detail is stored with its list position; for example, [X, Y] saves X
            // as 0 and Y as 1.
            workflow.DisplayDetails.Clear();
            foreach (var detail in SelectedDetails)
            {
                workflow.DisplayDetails.Add(detail, (uint)SelectedDetails.IndexOf(detail));
            }

            // Runs before serialization, so its changes to the workflow are what gets saved.
            workflow.RevertToDefinition();
            if (saveNew)
            {
                // Save As writes only into newDefinition, leaving definition's stored JSON and
                // slots untouched.
                newDefinition.ConfigurationJson =
                    Newtonsoft.Json.JsonConvert.SerializeObject(workflow, new WorkflowSerializationSettings());
                newDefinition.AssignmentSlots = this.AssignmentSlots.ToList();
            }
            else
            {
                definition.ConfigurationJson =
                    Newtonsoft.Json.JsonConvert.SerializeObject(workflow, new WorkflowSerializationSettings());
                definition.AssignmentSlots = this.AssignmentSlots.ToList();
            }
            

            // The id of definition decides the call even for Save As; for example, editing
            // definition 12 normally updates it, while Save As or id 0 adds a new definition.
            var id = definition.Id;
            if (saveNew || id == 0)
            {
                await WorkflowDefinitionProvider.AddDefinition(saveNew ? newDefinition : definition, default);
            }
            else
            {
                await WorkflowDefinitionProvider.UpdateDefinition(definition, default);
            }
        }
    }

    /// <summary>
    /// Notifies the parent only after saving finishes; an exception from Submit skips the callback.
    /// </summary>
    private async Task HandleValidSubmit()
    {
        await Submit(false);
        await OnValidSubmit.InvokeAsync();
    }

    /// <summary>
    /// Hides the Save As dialog after saving without raising OnValidSubmit; an exception leaves the
    /// dialog open.
    /// </summary>
    private async Task SaveAs()
    {
        await Submit(true);
        showSaveAs = false;
    }
}
