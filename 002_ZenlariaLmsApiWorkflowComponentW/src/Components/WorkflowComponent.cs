using Newtonsoft.Json;
using Zenlaria.Lms.Api.Utility;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;

/// <summary>
/// Basic workflow component
/// </summary>
[Serializable]
public abstract class WorkflowComponent : IWorkflowComponent
{
    #region Events

    /// <summary>
    /// Event raised when the component is finished loading with its saved properties (not a definition)
    /// </summary>
    public event EventHandler<EventArgs> LoadingComplete;

    /// <summary>
    /// Event raised when component should be saved
    /// </summary>
    public event EventHandler<EventArgs> SaveComponent;

    /// <summary>
    /// Event raised after the component has been saved
    /// </summary>
    public event EventHandler<EventArgs> SaveComplete;

    /// <summary>
    /// Event raised when a component has updated properties
    /// </summary>
    [field: NonSerialized]
    public event EventHandler<EventArgs> PropertiesUpdated;

    /// <summary>
    /// Event raised when a workflow should be finished (Such as when a workflow is being expired)
    /// </summary>
    public event EventHandler<EventArgs> Finished;

    /// <summary>
    /// Event raised when an error is encountered.
    /// </summary>
    public event EventHandler<EventArgs<string>> ErrorEncountered;

    #endregion

    #region Public Properties

    /// <inheritdoc />
    public Guid DefinitionComponentId { get; set; } = Guid.NewGuid();

    /// <inheritdoc />
    public Guid? WorkflowComponentId { get; set; }

    /// <inheritdoc />
    public bool IsDefinitionReadOnly { get; set; }

    /// <inheritdoc />
    public Guid? WorkflowComponentParentId { get; set; }

    /// <inheritdoc />
    public WorkflowInstanceProperties InstanceProperties { get; set; }

    /// <inheritdoc />
    public List<MultiLingualValue> HeaderText { get; set; } = new();

    /// <inheritdoc />
    public IWorkflowCondition InclusionCondition { get; set; }

    /// <inheritdoc />
    public IWorkflowCondition ActiveCondition { get; set; }

    /// <inheritdoc />
    public bool IsWorkable { get; set; }

    /// <inheritdoc />
    public bool IsIncluded { get; set; }

    /// <inheritdoc />
    [JsonIgnore]
    [field: NonSerialized]
    public bool IsLoaded { get; set; }

    /// <inheritdoc />
    [JsonIgnore]
    [field: NonSerialized]
    public IWorkflowDataAccessor DataAccessor { get; set; }

    /// <inheritdoc />
    [JsonIgnore]
    [field: NonSerialized]
    public IWorkflowEventPublisher Publisher { get; set; }

    /// <summary>
    /// Any errors that occured in the component.
    /// </summary>
    [JsonIgnore]
    [field: NonSerialized]
    public List<string> Errors { get; set; } = new();

    #endregion
    /// <inheritdoc />
    public virtual void ConfigureComponent()
    {
        // A component keeps its instance id once assigned; only a missing id gets a new one, so
        // configuring again never changes identity.
        this.WorkflowComponentId ??= Guid.NewGuid();

        if (InclusionCondition is not null)
        {
            // Conditions evaluate against the owning component's instance data, so they must
            // receive it before their own configuration runs.
            this.InclusionCondition.InstanceProperties = this.InstanceProperties;
            this.InclusionCondition.ConfigureComponent();
        }

        if (ActiveCondition is not null)
        {
            this.ActiveCondition.InstanceProperties = this.InstanceProperties;
            this.ActiveCondition.ConfigureComponent();
        }
    }

    /// <inheritdoc />
    public void CheckConditions()
    {
        // The previous values are captured so that change events are published only when a value
        // actually flips, not on every evaluation.
        var inclusion = IsIncluded;
        var activeness = IsWorkable;

        // A missing condition means the component is always included and always workable.
        IsIncluded = InclusionCondition == null || InclusionCondition.EvaluateCondition();
        IsWorkable = ActiveCondition == null || ActiveCondition.EvaluateCondition();

        // Events need both a workflow id and a component id; definitions and unconfigured
        // components re-evaluate silently.
        if (Publisher != null && this.InstanceProperties?.WorkflowId is not null && this.WorkflowComponentId is not null)
        {
            if (inclusion != this.IsIncluded)
            {
                ComponentIncludedChanged evt = new ComponentIncludedChanged
                {
                    WorkflowId = this.InstanceProperties.WorkflowId.Value,
                    ComponentId = this.WorkflowComponentId.Value,
                    NewIncludedValue = IsIncluded
                };

                Publisher.Publish(evt);
            }

            if (activeness != this.IsWorkable)
            {
                ComponentWorkableChanged evt = new ComponentWorkableChanged
                {
                    WorkflowId = this.InstanceProperties.WorkflowId.Value,
                    ComponentId = this.WorkflowComponentId.Value,
                    NewWorkableValue = IsWorkable
                };

                Publisher.Publish(evt);
            }
        }

        // Subclass checks run after the base flags are updated, so they see the new IsIncluded and
        // IsWorkable values.
        this.CheckAdditionalConditions();
    }

    /// <inheritdoc />
    public virtual void CheckAdditionalConditions()
    {
    }

    /// <inheritdoc />
    public virtual void RevertToDefinition()
    {
        // Clearing the instance identifiers turns an instance back into a definition;
        // ConfigureComponent will then assign a fresh WorkflowComponentId.
        this.WorkflowComponentId = null;
        this.WorkflowComponentParentId = null;
        this.InstanceProperties = null;
    }

    /// <inheritdoc />
    public IWorkflowComponent Clone()
    {
        // This is kind of gross, but using Json.Net to serialize and then deserialize with object tracking is fast, efficent, and simple.
        var settings = new JsonSerializerSettings()
        {
            TypeNameHandling = TypeNameHandling.Auto,
            TypeNameAssemblyFormatHandling = TypeNameAssemblyFormatHandling.Full
        };

        // TypeNameHandling.Auto writes type names for interface-typed members such as conditions
        // so they come back as their concrete types; members marked JsonIgnore (publisher, data
        // accessor, errors) are not carried into the copy.
        var json = JsonConvert.SerializeObject(this, settings);
        // The root carries no type name, so it is read back as this component's own type.
        return JsonConvert.DeserializeObject(json, this.GetType(), settings) as IWorkflowComponent;
    }

    /// <inheritdoc />
    public List<IWorkflowCondition> GetConditions()
    {
        var allConditions = new List<IWorkflowCondition>();

        if (InclusionCondition is not null)
        {
            allConditions.Add(InclusionCondition);
        }

        if (ActiveCondition is not null)
        {
            allConditions.Add(ActiveCondition);
        }

        // Inclusion and active conditions come first, then any subclass conditions.
        allConditions.AddRange(this.GetAdditionalConditions());

        return allConditions;
    }

    /// <summary>
    /// invokes the ComponentChanged event (lets higher up components know they need to save the properties of this component).
    /// </summary>
    protected void OnSaveComponent()
    {
        SaveComponent?.Invoke(this, new EventArgs());
    }

    /// <summary>
    /// Invokes the PropertiesUpdated event (lets higher up components know the component has new properties and will update the UI appropriately).
    /// </summary>
    protected void OnPropertiesUpdated()
    {
        PropertiesUpdated?.Invoke(this, new EventArgs());
    }

    /// <summary>
    /// Invokes the LoadingComplete event - intended to allow components to know the properties loading process has been completed.
    /// </summary>
    protected void OnLoadingComplete()
    {
        LoadingComplete?.Invoke(this, new EventArgs());
    }

    /// <summary>
    /// Invokes the SavingComplete event.
    /// </summary>
    protected void OnSavingComplete()
    {
        SaveComplete?.Invoke(this, new EventArgs());
    }

    protected void OnWorkflowFinish()
    {
        Finished?.Invoke(this, new EventArgs());
    }

    /// <summary>
    /// Called whenever and error is encountered that higher apis may want to tap into for logging purposes.
    /// </summary>
    protected void OnErrorsEncountered(string errorMessage)
    {
        // An error is recorded in Errors only when someone is subscribed to ErrorEncountered; with
        // no subscriber the message is dropped.
        if (ErrorEncountered is not null)
        {
            Errors.Add(errorMessage);
            ErrorEncountered?.Invoke(this, new EventArgs<string>(errorMessage));
        }
    }

    /// <summary>
    /// Override this to provide any additional conditions.
    /// </summary>
    /// <returns>A list of conditions that this component has.</returns>
    protected virtual List<IWorkflowCondition> GetAdditionalConditions()
    {
        return new List<IWorkflowCondition>();
    }
}
