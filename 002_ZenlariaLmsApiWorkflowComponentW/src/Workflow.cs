using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Autofac;
using Newtonsoft.Json;
using Serilog;

using Zenlaria.Abstractions;
using Zenlaria.Database.Model;
using Zenlaria.Database.Repository.Workflow.Interfaces;
using Zenlaria.Database.Repository.Workflow.Models;
using Zenlaria.Lms.Api.Enumeration.Workflow;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;

using Zenlaria.Shared.Api.Models.User;
using Zenlaria.Shared.Api.Models.Workflow;
using Zenlaria.Shared.Workflow.Models;
using WorkflowAssignmentSlot = Zenlaria.Shared.Workflow.Models.WorkflowAssignmentSlot;
using WorkflowAttachmentPoint = Zenlaria.Shared.Api.Models.Workflow.WorkflowAttachmentPoint;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow
{
  [Serializable]
  public partial class Workflow : IWorkflow
  {
    /// <summary>
    /// Gets or sets the workflow's components.
    /// </summary>
    public List<IWorkflowComponent> WorkflowComponents { get; set; } = new List<IWorkflowComponent>();

    /// <summary>
    /// These providers are kept out of both JSON and binary serialization, so a deserialized
    /// workflow starts with an empty dictionary.
    /// </summary>
    [JsonIgnore][field: NonSerialized] protected IDictionary<string, WorkflowComponent> ServiceProviders { get; set; } = new Dictionary<string, WorkflowComponent>();

    /// <summary>
    /// This holds each step's completion state as it was when components were first configured.
    /// Save compares against it to decide which steps get a complete or incomplete activity log
    /// entry. It is not serialized, so it starts empty after every load.
    /// </summary>
    [JsonIgnore][field: NonSerialized] private IDictionary<Guid, bool> ComponentInitialCompleteState { get; set; } = new Dictionary<Guid, bool>();

    /// <summary>
    /// The serializers need a parameterless constructor. Instance properties, the accessor and the
    /// publisher must be assigned afterwards, before ConfigureComponents or Save is called.
    /// </summary>
    public Workflow()
    {
      // Nothing is done here because of serialization.
    }

    /// <summary>
    /// Creates a new instance of the Workflow class.
    /// </summary>
    public Workflow(WorkflowInstanceProperties instanceProperties)
    {
      // A workflow built with this constructor always has instance properties. Passing null throws
      // here rather than failing later in Save.
      this.InstanceProperties = instanceProperties ?? throw new ArgumentNullException(paramName: nameof(instanceProperties), message: "Creating an instance of a Workflow requires instance properties.");
    }

    [JsonIgnore]
    public IWorkflowDataAccessor WorkflowDataAccessor { get; set; }

    public uint Id { get; set; }

    public bool AutoComplete { get; set; }

    public WorkflowInstanceProperties InstanceProperties { get; set; }

    public WorkflowAssignmentSlot[] AssignmentSlots { get; set; }

    [JsonIgnore]
    public List<IWorkflowActionItem> WorkflowActionItems => this.Controller is null ? new List<IWorkflowActionItem>() : this.Controller.WorkflowActionItems;

    /// <summary>
    /// Only the first component implementing IWorkflowController counts as the controller. Any
    /// later controllers are ignored by every member that uses this property.
    /// </summary>
    [JsonIgnore]
    public IWorkflowController Controller => this.WorkflowComponents.OfType<IWorkflowController>().Select(x => x).FirstOrDefault();

    /// <summary>
    /// The controller is always left out, even when it has no inclusion condition. Conditions are
    /// evaluated on every read, so the result reflects the data currently loaded.
    /// </summary>
    [JsonIgnore]
    public List<IWorkflowComponent> IncludedWorkflowComponents => this.WorkflowComponents.Where(wc => !(wc is WorkflowController) && (wc.InclusionCondition is null || wc.InclusionCondition.EvaluateCondition())).ToList();

    [JsonIgnore]
    public List<IWorkflowComponent> ActiveWorkflowComponents => this.WorkflowComponents.Where(wc => wc.ActiveCondition is null || wc.ActiveCondition.EvaluateCondition()).ToList();

    public Dictionary<string, uint> DisplayDetails { get; set; }

    [JsonIgnore][field: NonSerialized] public IWorkflowEventPublisher Publisher { get; set; }

    /// <summary>
    /// Set while Finish or CloseWithoutFinish runs. The controller saves the workflow from inside
    /// them (Save -> Finish -> FinishWorkflow -> Save); those inner saves are left to the one save
    /// made when the close is done.
    /// </summary>
    [field: NonSerialized] private bool isClosing;

    /// <summary>
    /// Loads a <see cref="Workflow"/> object from the database and populates it appropriately.
    /// </summary>
    /// <param name="scope">The injected scope.</param>
    /// <param name="companyId">The ID of the company that owns the desired <see cref="Workflow"/>.</param>
    /// <param name="workflowId">The ID of the desired <see cref="Workflow"/>.</param>
    /// <returns>Returns the desired <see cref="Workflow"/>object if found. Otherwise, null if no <see cref="Workflow"/> object could be found.</returns>
    public static async Task<Workflow> Load(ILifetimeScope scope, uint companyId, uint workflowId, UserId userId = null)
    {
      var loader = scope.Resolve<IWorkflowLoader>();
      return await loader.Load(companyId: companyId, workflowId: workflowId, userId: userId);
    }

    /// <summary>
    /// Creates a new <see cref="Workflow"/> from a given definition ID.
    /// </summary>
    /// <param name="scope">The injected scope.</param>
    /// <param name="logger">The logging object.</param>
    /// <param name="companyId">The ID of the company that owns the definition.</param>
    /// <param name="definitionId">The definition to use.</param>
    /// <param name="attachmentPoints">The attachment points to use.</param>
    /// <param name="workflowStatus">The starting status of the workflow being created.</param>
    /// <param name="userId">The ID of the user creating the <see cref="Workflow"/>.</param>
    /// <param name="ipAddress">The IP address associated with the user attempting to create a <see cref="Workflow"/>.</param>
    /// <returns>A new Workflow with the <see cref="InstanceProperties"/> specified and populated.</returns>
    public static async Task<Workflow> CreateFromDefinition(ILifetimeScope scope, ILogger logger, uint companyId, uint definitionId, List<WorkflowAttachmentPoint> attachmentPoints, WorkflowStatus? workflowStatus, UserId userId, string ipAddress)
    {
      IWorkflowDataAccessor accessor = scope.Resolve<IWorkflowDataAccessor>();
      // BuildFromDefinition returns null when no definition configuration is stored for this
      // company and definition. That case is reported below as an out-of-range definition ID.
      Workflow newWorkflow = BuildFromDefinition(accessor, companyId, definitionId);

      if (newWorkflow is null)
      {
        throw new ArgumentOutOfRangeException($"No workflow definition found for id {definitionId}");
      }

      // The stored definition may carry session-specific data. It is stripped first so the new
      // instance properties assigned below are the only ones the components see.
      newWorkflow.RevertToDefinition();

      newWorkflow.WorkflowDataAccessor = accessor;

      newWorkflow.InstanceProperties = new WorkflowInstanceProperties
      {
        CompanyId = companyId,
        WorkflowDefinitionId = definitionId,
        WorkflowStatus = workflowStatus ?? WorkflowStatus.General.New,
        AttachmentPoints = attachmentPoints,
        Workflow = newWorkflow,
      };

      // This has to run after InstanceProperties and WorkflowDataAccessor are set, because it
      // copies both onto every component. Publisher is not assigned in this method, so components
      // receive whatever value it holds at this point.
      newWorkflow.ConfigureComponents();

      // Load the initial data.
      var provider = scope.Resolve<IDataProvider>();
      await newWorkflow.LoadFromDataSources(provider: provider);

      // Let the components know that the data has been loaded.
      newWorkflow.CheckConditions();

      // Let the controller know that the component properties have changed.
      newWorkflow.Controller?.OnComponentPropertiesUpdated(sender: newWorkflow, args: new EventArgs());

      // Clear the initial complete states to prepare for the workflow save.
      newWorkflow.ComponentInitialCompleteState.Clear();

      // Save the information
      await newWorkflow.Save(scope: scope, logger: logger, userId: userId, ipAddress: ipAddress);

      // Return the workflow.
      return newWorkflow;
    }

    /// <summary>
    /// Creates a new workflow definition based on the controller provided.
    /// </summary>
    /// <param name="controller">The controller to use.</param>
    /// <returns>A new workflow definition.</returns>
    public static Workflow CreateWorkflowDefinition(IWorkflowController controller)
    {
      Workflow workflow = new Workflow();
      workflow.DisplayDetails = new Dictionary<string, uint>();
      workflow.WorkflowComponents.Add(item: controller);
      controller.Workflow = workflow;
      controller.InitializeAsWorkflowDefinition();
      return workflow;
    }

    /// <summary>
    /// Configures each of the workflow's components.  This allows each to subscribe to events as needed.
    /// </summary>
    public void ConfigureComponents()
    {
      // Components reach the workflow through the instance properties, so the back reference is
      // restored here as well as in the create path.
      if (this.InstanceProperties is not null)
      {
        this.InstanceProperties.Workflow = this;
      }

      foreach (WorkflowComponent component in this.WorkflowComponents.OfType<WorkflowComponent>())
      {
        component.Publisher = this.Publisher;
        component.InstanceProperties = this.InstanceProperties;
        component.DataAccessor = this.WorkflowDataAccessor;
      }

      IWorkflowController controller = this.WorkflowComponents.FirstOrDefault(x => x is IWorkflowController) as IWorkflowController;

      if (controller is not null)
      {
        // The controller is configured before the other components, so it is ready when their
        // PropertiesUpdated events start arriving.
        controller.Workflow = this;
        controller.ConfigureComponent();

        foreach (IWorkflowActionItem actionItem in controller.WorkflowActionItems)
        {
          if (actionItem.InclusionCondition is not null)
          {
            actionItem.InclusionCondition.InstanceProperties = this.InstanceProperties;
          }
        }
      }

      // The baseline is captured only when the dictionary is empty. A second call therefore keeps
      // the original states instead of replacing them, and avoids Add throwing on keys that
      // already exist.
      bool configureInitialCompletion = this.ComponentInitialCompleteState.Count == 0;

      // Configure components.
      foreach (IWorkflowComponent component in this.WorkflowComponents)
      {
        // We do the controller separate from the rest of the workflow components because
        //  it has the summary handler for other events.  This configures it to listen
        //  to component's PropertiesUpdated events.
        if (component is not IWorkflowController)
        {
          if (controller is not null)
          {
            component.PropertiesUpdated += controller.OnComponentPropertiesUpdated;
          }

          component.ConfigureComponent();


          // Set the initial completion for workflow steps.
          if(configureInitialCompletion)
          {
          IWorkflowStep step = component as IWorkflowStep;
            if(step is not null)
            {
              if(step.WorkflowComponentId.HasValue)
              {
                // Steps without a component ID are never recorded. Save also skips them, so they
                // never get completion log entries.
                this.ComponentInitialCompleteState.Add(step.WorkflowComponentId.Value, step.Status.IsComplete);
              }
            }
          }
        }
      }
    }


    /// <summary>
    /// Basically, calls CheckConditions against all of the workflow components.
    /// </summary>
    public void CheckConditions()
    {
      foreach (IWorkflowComponent component in this.WorkflowComponents)
      {
        component.CheckConditions();
      }
    }

    /// <summary>
    /// Removes any session specific information.
    /// </summary>
    public void RevertToDefinition()
    {
      this.InstanceProperties = null;
      foreach (IWorkflowComponent component in this.WorkflowComponents)
      {
        component.RevertToDefinition();
      }
    }

    /// <summary>
    /// The workflow object loads the data from the datasource for all workflow components that implement <see cref="IRequestData"/>.
    /// </summary>
    public async Task LoadFromDataSources(IDataProvider provider)
    {
      IEnumerable<IRequestData> requestors = GetDataRequestors();
      // The requestor sequence is produced lazily. Step headers only receive their accessor and
      // instance properties while the provider enumerates it.
      await provider.Process(requestors: requestors);
    }

    public async Task<uint> Save(ILifetimeScope scope, ILogger logger, UserId userId, string ipAddress)
    {
      if (this.InstanceProperties == null)
      {
        throw new InvalidOperationException("Cannot save a workflow without instance properties.");
      }

      if (this.WorkflowDataAccessor is null)
      {
        throw new InvalidOperationException("Cannot save a workflow without a data accessor.");
      }

      if (this.isClosing)
      {
        return this.Id;
      }

      uint companyId = this.InstanceProperties.CompanyId;

      var workflowRepository = scope.Resolve<IWorkflowRepository>();
      List<WorkflowQueueDetail> details;

      Database.Repository.Workflow.Models.Workflow resultModel;

      // An existing workflow keeps its stored row, and this row is the source of the "old" loan ID
      // and status compared below. A new workflow gets a fresh row, so no loan or status change is
      // logged on its first save.
      if (this.InstanceProperties.WorkflowId.HasValue == true)
      {
        // If the instanceProperties have a workflowId, this is an existing workflow and we need to update the
        // existing model instead of creating a new one.
        resultModel = workflowRepository.Get(companyId: companyId, workflowId: this.InstanceProperties.WorkflowId.Value);


        if (resultModel == null)
        {
          throw new ArgumentException($"Could not find workflow with id {this.InstanceProperties.WorkflowId.Value} to save.");
        }
      }
      else
      {
        // If we don't have a workflowId, this is a new workflow and we need to create it.
        Database.Repository.Workflow.Models.Workflow model = new Database.Repository.Workflow.Models.Workflow
        {
          AssignedUserId = 0,
          CompanyId = companyId,
          LoanId = this.InstanceProperties.LoanId,
          ComponentData = null,
          CreatedByUserKind = userId.Kind,
          CreatedByUserId = userId.Value,
          CreatedUTC = DateTime.UtcNow,
          CustomerId = this.InstanceProperties.CustomerId,
          DefinitionId = this.InstanceProperties.WorkflowDefinitionId,
          InitialConfigurationJson = null,
          LastUpdatedUserKind = userId.Kind,
          LastUpdatedByUserId = userId.Value,
          LastUpdatedUTC = DateTime.UtcNow,
          ReviewRequired = false,
          WorkflowStatusId = this.InstanceProperties.WorkflowStatusId,
          StatusUpdatedUTC = DateTime.UtcNow,
          WorkingUserId = 0,
        };

        if (this.Controller is not null)
        {
          model.WorkflowType = WorkflowConfiguration.GetDisplayName(this.Controller);
        }

        resultModel = workflowRepository.Create(companyId: companyId, userId: userId, workflow: model);

        if (resultModel == null)
        {
          throw new ArgumentException("Error saving initial workflow.");
        }

        this.InstanceProperties.WorkflowId = resultModel.WorkflowId;
        this.InstanceProperties.CreatedUTC = resultModel.CreatedUTC;
        this.Id = resultModel.WorkflowId;
      }

      // The workflow ID is read from Id, which is only assigned in this method on the create path.
      // For an existing workflow, Id must already hold the stored workflow ID.
      this.WorkflowDataAccessor.SaveAttachmentPoints(companyId: companyId, workflowId: this.Id, instanceProperties: this.InstanceProperties);

      // Check loan ID change.
      if (resultModel.LoanId != this.InstanceProperties.LoanId)
      {
        string msg;
        if (resultModel.LoanId == null)
        {
          msg = $"Loan Id of {this.InstanceProperties.LoanId} has been added to the workflow.";
        }
        else if (this.InstanceProperties.LoanId == null)
        {
          msg = $"Loan Id of {resultModel.LoanId} has been removed from the workflow.";
        }
        else
        {
          msg = $"Loan Terms have changed. The previous loan id {resultModel.LoanId} has been voided and replaced with loan id {this.InstanceProperties.LoanId}.";
        }

        this.WorkflowDataAccessor.AddActivityLog(this.InstanceProperties.WorkflowId.Value, this.InstanceProperties.CompanyId, DateTime.UtcNow, userId, null, "Workflow", ActivityCategory.WorkflowStatusUpdated, msg, ipAddress);
      }

      // Logging for Workflow Steps.
      foreach (IWorkflowStep step in this.IncludedWorkflowComponents.OfType<IWorkflowStep>().Where(x => x.WorkflowComponentId.HasValue))
      {
        // On a dictionary, a missing key yields a default pair whose Value is false. A step with
        // no recorded baseline is therefore treated as previously incomplete, so it is logged only
        // if it is now complete.
        bool? wasComplete = this.ComponentInitialCompleteState.Where(x => x.Key == step.WorkflowComponentId.Value).FirstOrDefault().Value;

        if (wasComplete != step.Status.IsComplete)
        {
          workflowRepository.AddActivityLog(this.InstanceProperties.WorkflowId.Value, companyId, DateTime.UtcNow, userId, step.WorkflowComponentId, WorkflowConfiguration.GetDisplayName(step), step.Status.IsComplete ? ActivityCategory.StepCompleted : ActivityCategory.StepUncompleted, string.Empty, ipAddress);
        }
      }

      // Ready to Complete Check
      if (this.AutoComplete && this.Controller?.IsReadyToComplete == true)
      {
        // doNotSave is passed because this Save call goes on to persist everything. Finish runs
        // before the status comparison, so any status change it makes is logged and published
        // below.
        await this.Finish(scope: scope, logger: logger, userId: userId, ipAddress: ipAddress, doNotSave: true);
      }

      // Check workflow status change.
      if (resultModel.WorkflowStatusId != this.InstanceProperties.WorkflowStatusId)
      {
        WorkflowStatus newStatus = WorkflowStatus.FromStatusId(this.InstanceProperties.WorkflowStatusId);
        WorkflowStatus oldStatus = WorkflowStatus.FromStatusId(resultModel.WorkflowStatusId);

        resultModel.WorkflowStatusId = this.InstanceProperties.WorkflowStatusId;
        resultModel.StatusUpdatedUTC = DateTime.UtcNow;

        this.WorkflowDataAccessor.AddActivityLog(workflowId: this.InstanceProperties.WorkflowId.Value, companyId: this.InstanceProperties.CompanyId, eventDateUTC: DateTime.UtcNow, userId: userId, componentGuid: null, componentName: "Workflow", activityCategory: ActivityCategory.WorkflowStatusUpdated, description: $"The workflow status has been updated from {oldStatus.DisplayName} to {newStatus.DisplayName}.", ipAddress: ipAddress);

        if (newStatus.IsClosed != oldStatus.IsClosed)
        {
          this.WorkflowDataAccessor.AddActivityLog(workflowId: this.InstanceProperties.WorkflowId.Value, companyId: this.InstanceProperties.CompanyId, eventDateUTC: DateTime.UtcNow, userId: userId, componentGuid: null, componentName: "Workflow", activityCategory: newStatus.IsClosed == true ? ActivityCategory.WorkflowCompleted : ActivityCategory.WorkflowUncompleted, description: "The workflow has been " + (newStatus.IsClosed == true ? "completed" : "uncompleted") + ".", ipAddress: ipAddress);
        }

        // Publish workflow status change
        if (this.Publisher != null)
        {
          WorkflowStatusChanged message = new WorkflowStatusChanged()
          {
            WorkflowId = this.Id,
            NewStatusId = newStatus.StatusId,
            OldStatusId = oldStatus.StatusId,
          };

          await this.Publisher.Publish(item: message);
        }
      }

      // Serialization happens after any status change made by Finish, so the saved component data
      // matches the status written to the row. Members marked JsonIgnore are not part of the
      // stored JSON.
      resultModel.ComponentData = JsonConvert.SerializeObject(value: this, settings: new WorkflowSerializationSettings());

      resultModel.LastUpdatedByUserId = userId.Value;
      resultModel.LastUpdatedUTC = DateTime.UtcNow;
      resultModel.ReviewRequired = this.InstanceProperties.IsReviewRequired;
      resultModel.LoanId = this.InstanceProperties.LoanId;
      resultModel.CustomerId = this.InstanceProperties.CustomerId;

      workflowRepository.Update(companyId, userId, resultModel);

      // The step summary comes first and the controller's details are appended after it, and both
      // sets go to the detail records in a single update.
      details = this.GetStepDetail(companyId: companyId, userId: userId, repository: workflowRepository, isNew: false);

      // Update the workflow details...
      if (this.Controller is not null)
      {
        List<WorkflowQueueDetail> controllerDetails = this.Controller.SaveDetails(lifetimeScope: scope, companyId: this.InstanceProperties.CompanyId, userId: userId);
        details.AddRange(controllerDetails); // Update the rest of the details.
      }

      // The cast relies on WorkflowId having a value by this point. It does on both paths above:
      // it is either checked there or assigned from the created row.
      this.WorkflowDataAccessor.UpdateWorkflowDetailRecords(companyId, userId, (uint)this.InstanceProperties.WorkflowId, details);

      // Return the id.
      return resultModel.WorkflowId;
    }

    /// <summary>
    /// Updates the status on an associated workflow.
    /// </summary>
    /// <param name="userId">The Id of the user editing the command record.</param>
    /// <param name="ipAddress">The IP Address of the user editing the command record.</param>
    /// <param name="newStatus">The new workflow status.</param>
    public async Task UpdateStatus(ILifetimeScope scope, ILogger logger, UserId userId, string ipAddress, WorkflowStatus newStatus)
    {
      if (this.InstanceProperties != null)
      {
        WorkflowStatus currentStatus = this.InstanceProperties.WorkflowStatus;

        // The new status is always stored, even when no close follows.
        this.InstanceProperties.WorkflowStatus = newStatus;

        // Only expiry, denial and withdrawal trigger CloseWithoutFinish, and only when the status
        // actually changes. Other closed statuses just update the status and are not persisted by
        // this method.
        if (currentStatus != newStatus && newStatus.IsClosed && new[] { WorkflowStatus.LoanFundingStatuses.WorkflowExpired, WorkflowStatus.LoanFundingStatuses.ApplicationDenied, WorkflowStatus.LoanFundingStatuses.Withdrawn }.Contains(newStatus))
        {
          // Close the application
          await CloseWithoutFinish(scope, logger, userId, ipAddress, newStatus, false);
        }
      }
    }

    /// <summary>
    /// Finishes the workflow through its controller and lets every included step finish. The
    /// workflow is saved once afterwards, unless doNotSave says the caller saves it.
    /// </summary>
    public async Task<FinishWorkflowResult> Finish(ILifetimeScope scope, ILogger logger, UserId userId, string ipAddress, bool doNotSave = false)
    {
      if (this.Controller is null || this.InstanceProperties is null)
      {
        return new FinishWorkflowResult(false, "Workflow is not in a configured state and cannot be finished.");
      }

      if (this.isClosing || this.InstanceProperties.WorkflowStatus.IsClosed)
      {
        return new FinishWorkflowResult(false, "workflow_common_finish_error_alreadyfinished");
      }

      if (!this.Controller.IsReadyToComplete)
      {
        return new FinishWorkflowResult(false, "The workflow has incomplete steps and cannot be finished.");
      }

      FinishWorkflowResult result;
      this.isClosing = true;
      try
      {
        result = await this.Controller.FinishWorkflow(scope, logger, ipAddress);

        if (result.IsSuccessful)
        {
          foreach (IWorkflowStep step in this.IncludedWorkflowComponents.OfType<IWorkflowStep>())
          {
            step.Finish();
          }
        }
      }
      finally
      {
        this.isClosing = false;
      }

      // A failed finish may still have changed the status (e.g. a funding error), so it is saved too.
      if (!doNotSave)
      {
        await this.Save(scope, logger, userId, ipAddress);
      }

      return result;
    }

    /// <summary>
    /// Closes the workflow without finishing it: the status becomes endingStatus (Withdrawn when
    /// none is given), the controller and every included step close, and the workflow is saved
    /// once unless doNotSave says the caller saves it.
    /// </summary>
    public async Task<FinishWorkflowResult> CloseWithoutFinish(ILifetimeScope scope, ILogger logger, UserId userId, string ipAddress, WorkflowStatus? endingStatus, bool doNotSave = false)
    {
      if (this.Controller is null || this.InstanceProperties is null)
      {
        return new FinishWorkflowResult(false, "Workflow is not in a configured state and cannot be closed without finishing.");
      }

      if (this.isClosing)
      {
        return new FinishWorkflowResult(false, "workflow_common_finish_error_alreadyfinished");
      }

      if (endingStatus.HasValue)
      {
        this.InstanceProperties.WorkflowStatus = endingStatus.Value;
      }
      else if (!this.InstanceProperties.WorkflowStatus.IsClosed)
      {
        this.InstanceProperties.WorkflowStatus = WorkflowStatus.ChecklistStatuses.Withdrawn;
      }

      FinishWorkflowResult result;
      this.isClosing = true;
      try
      {
        result = await this.Controller.CloseWorkflowWithoutFinishing(scope, logger, ipAddress);

        if (result.IsSuccessful)
        {
          foreach (IWorkflowStep step in this.IncludedWorkflowComponents.OfType<IWorkflowStep>())
          {
            await step.ClosedWithoutFinish();
          }
        }
      }
      finally
      {
        this.isClosing = false;
      }

      if (!doNotSave)
      {
        await this.Save(scope, logger, userId, ipAddress);
      }

      return result;
    }

    /// <summary>
    /// Processes a workflow event that has been queued up by a component.
    /// </summary>
    /// <param name="scope">The Autofac scope</param>
    /// <param name="logger">The logging interface.</param>
    /// <param name="workflowEvent">The details required for processing the event.</param>
    /// <param name="ipAddress">The IP Address of the user processing the event.</param>
    public async Task ProcessEvent(ILifetimeScope scope, ILogger logger, WorkflowEvent workflowEvent, string ipAddress, string processId = null)
    {
      try
      {
        var workflowRepository = scope.Resolve<IWorkflowRepository>();

        // Save the event to the history to be processed.
        workflowRepository.AddEventHistory(workflowEvent.WorkflowId, workflowEvent.CompanyId, workflowEvent.EventDateUTC, workflowEvent.MibevanLMSUserId, workflowEvent.ComponentGuid, workflowEvent.EventGuid, workflowEvent.EventTypeName, workflowEvent.EventDetailsJSON, workflowEvent.DataVersion);

        // Without a supplied ID, each call gets a unique claim owner, so claims from concurrent
        // calls on the same workflow never share an ID.
        var myProcessId = processId ?? $"workflowInternal:{Id}:{Guid.NewGuid()}";
        var companyId = workflowEvent.CompanyId;
        var eventsProcessed = false;

        var lastEventUserId = UserId.Empty;

        // Claim the next event for processing.
        var retryCount = 0;
        var maxRetries = 5;
        var processedEvents = false;
        Exception lastClaimException = null;

        WorkflowEventHistory eventToProcess = null;
        // Only InvalidOperationException is retried, for at most five attempts in total. Any other
        // exception escapes to the outer catch and is rethrown. If every attempt fails,
        // eventToProcess stays null and no events are processed.
        while (!processedEvents && retryCount < maxRetries)
        {
          try
          {
            eventToProcess = workflowRepository.ClaimNextUnprocessedEvent(companyId, Id, myProcessId);
            processedEvents = true;
          }
          catch (InvalidOperationException ex)
          {
            retryCount++;
            lastClaimException = ex;
          }
        }

        if (!processedEvents)
        {
          if (lastClaimException != null)
            logger.Error(lastClaimException, "Workflow.ProcessEvent myProcessId={@myProcessId}", myProcessId);
          else
            logger.Error("Workflow.ProcessEvent myProcessId={@myProcessId} - unknown error, retries exceeded.", myProcessId);
        }

        // Process each event in the queue.
        while (eventToProcess != null)
        {
          var eventId = eventToProcess.WorkflowEventHistoryId;

          try
          {
            // Process the event
            var result = await ProcessEventFromHistory(scope: scope, logger: logger, workflow: this, eventToProcess: eventToProcess, myProcessId, ipAddress: ipAddress);

            // ProcessEventFromHistory either returns true or throws. In practice the false branch
            // is not reached with the shown implementation.
            if (result == true)
            {
              eventsProcessed = true;
              lastEventUserId = new UserId(Value: eventToProcess.UserId ?? 0, Kind: eventToProcess.UserKind ?? 0);
              // The next claim happens only after the current event has been finished, so events
              // for this workflow are handled one at a time in the order the repository hands them
              // out.
              eventToProcess = workflowRepository.ClaimNextUnprocessedEvent(companyId: eventToProcess.CompanyId, workflowId: this.Id, myProcessId);
            }
            else
            {
              eventToProcess = null;
            }
          }
          catch (Exception exception)
          {
            logger.Error(exception: exception, messageTemplate: "Workflow.ProcessEvent workflowEvent={@eventToProcess}", propertyValue: eventToProcess);
            eventToProcess = null;
            // The claim is released so the event can be claimed again later. Processing stops at
            // the first failure, which leaves every later event unclaimed for a subsequent call.
            workflowRepository.ReleaseProcessEvent(companyId, eventId, myProcessId);
          }
        }

        // The workflow is saved once for the whole batch, under the user of the last successfully
        // processed event. If nothing succeeded, no save occurs, even though the event was already
        // added to history.
        if (eventsProcessed == true)
        {
          // The workflow has changed on processing events.  Save it.
          await this.Save(scope: scope, logger: logger, userId: lastEventUserId, ipAddress: ipAddress);
        }
      }
      catch (Exception exception)
      {
        logger.Error(exception: exception, messageTemplate: "Workflow ProcessEvent: Event: {@workflowEvent}.", propertyValue: workflowEvent);
        // The error is logged here with the original event and then rethrown, so callers still see
        // the failure.
        throw;
      }
    }

    public string GetWorkflowEventResponse(ILifetimeScope scope, ILogger logger, uint companyId, uint workflowId, Guid eventGuid)
    {
      try
      {
        logger.Verbose(messageTemplate: $"Workflow.GetWorkflowEventResponse(companyId={{companyId}}, workflowId={{workflowId}}, eventGuid={{eventGuid}})", companyId, workflowId, eventGuid);
        var workflowRepository = scope.Resolve<IWorkflowRepository>();

        var workflowEvent = workflowRepository.GetWorkflowEvent(companyId: companyId, workflowId: workflowId, eventGuid: eventGuid);
        // Null is returned when the event does not exist or has no stored response.
        return workflowEvent?.ResponseJson;
      }
      catch (Exception exception)
      {
        logger.Error(exception: exception, messageTemplate: $"Workflow.GetWorkflowEventResponse(companyId={{companyId}}, workflowId={{workflowId}}, eventGuid={{eventGuid}})", companyId, workflowId, eventGuid);

        throw;
      }
    }

    /// <summary>
    /// The event handler mutates the passed workflow in memory. ProcessEvent persists those changes
    /// with its own Save call afterwards.
    /// </summary>
    private static async Task<bool> ProcessEventFromHistory(ILifetimeScope scope, ILogger logger, Workflow workflow, WorkflowEventHistory eventToProcess, string processId, string ipAddress)
    {
      var workflowRepository = scope.Resolve<IWorkflowRepository>();

      var companyId = eventToProcess.CompanyId;
      var eventId = eventToProcess.WorkflowEventHistoryId;

      var containedIn = Assembly.GetAssembly(typeof(ComponentEventHandler));

      // Handler types are resolved by name within the namespace and assembly of
      // ComponentEventHandler. For example, an EventTypeName of "X" resolves to that namespace
      // followed by ".X". Types that live elsewhere are never found.
      var workflowEvent = typeof(ComponentEventHandler).Namespace + "." + eventToProcess.EventTypeName;

      if (containedIn is null)
      {
        throw new InvalidOperationException("Workflow.ProcessEvent: Can't find it's own assembly.");
      }

      Type eventHandlerType = containedIn.GetType(workflowEvent);

      if (eventHandlerType is null)
      {
        throw new ArgumentException("WorkflowEvent handler of type: " + eventToProcess.EventTypeName + " could not be found.");
      }

      // The stored event details are the handler's own serialized state. Deserializing them
      // recreates the handler together with its parameters.
      var eventHandler = (IComponentEventHandler)JsonConvert.DeserializeObject(value: eventToProcess.EventDetailsJSON, type: eventHandlerType);

      if (eventHandler is null)
      {
        throw new ArgumentException("WorkflowEvent handler of type: " + eventToProcess.EventTypeName + " could not be deserialized from details.");
      }

      // A missing user value or kind defaults to zero.
      var userId = new UserId(Value: eventToProcess.UserId ?? 0, eventToProcess.UserKind ?? 0);
      var response = await eventHandler.ProcessEvent(scope: scope, logger: logger, companyId: eventToProcess.CompanyId, userId: userId, workflow: workflow, componentGuid: eventToProcess.ComponentGuid, ipAddress: ipAddress);

      // The event is marked finished only after the handler succeeds. If the handler throws, this
      // line is skipped, and ProcessEvent releases the claim instead.
      workflowRepository.FinishProcessEvent(companyId: companyId, workflowEventHistoryId: eventId, processId: processId, response: response);

      return true;
    }

    private static Workflow BuildFromDefinition(IWorkflowDataAccessor accessor, uint companyId, uint defintionId)
    {
      var json = accessor.GetDefinitionConfiguration(companyId: companyId, definitionId: defintionId);

      if (json == null)
      {
        return null;
      }

      // The definition is read with the same serializer settings that Save uses to write component
      // data.
      return JsonConvert.DeserializeObject<Workflow>(value: json, settings: new WorkflowSerializationSettings());
    }

    /// <summary>
    /// This is an iterator, so a component can be yielded more than once if it implements several
    /// of the checked roles, for example both a requestor and a condition.
    /// </summary>
    private IEnumerable<IRequestData> GetDataRequestors()
    {
      foreach (var component in WorkflowComponents)
      {
        if (component != null)
        {
          // First, grab all of the requestors that are included in the workflow as components.
          IRequestData requestor = component as IRequestData;
          if (requestor is not null)
          {
            yield return requestor;
          }

          // Second, look for step headers.
          IWorkflowStep step = component as IWorkflowStep;
          if (step is not null && step.WorkflowHeader is not null)
          {
            // The header receives its step's accessor and instance properties, so
            // ConfigureComponents must have run before this is enumerated.
            step.WorkflowHeader.DataAccessor = component.DataAccessor;
            step.WorkflowHeader.InstanceProperties = component.InstanceProperties;

            IRequestData stepHeaderRequestor = step.WorkflowHeader as IRequestData;
            if (stepHeaderRequestor is not null)
            {
              yield return stepHeaderRequestor;
            }
          }

          // Third, get any inclusion conditions on controller action items.
          IWorkflowController controller = component as IWorkflowController;
          if (controller is not null)
          {
            foreach (IWorkflowActionItem actionItem in controller.WorkflowActionItems)
            {
              if (actionItem.InclusionCondition is not null)
              {
                IRequestData conditionRequestor = actionItem.InclusionCondition as IRequestData;
                if (conditionRequestor != null)
                {
                  yield return conditionRequestor;
                }
              }
            }
          }

          // Fourth, get the conditions.
          List<IWorkflowCondition> conditions = component.GetConditions();
          // GetConditions must not return null, or this loop throws. Null entries inside the list
          // are skipped.
          foreach (IWorkflowCondition condition in conditions)
          {
            if (condition is not null)
            {
              IRequestData conditionRequestor = condition as IRequestData;
              if (conditionRequestor is not null)
              {
                yield return conditionRequestor;
              }

              // Fourth, get the child conditions.
              List<IWorkflowCondition> childConditions = condition.GetChildConditions();
              // Only one level of child conditions is collected here. Grandchildren are reached
              // only if GetChildConditions itself returns them.
              foreach (IWorkflowCondition childCondition in childConditions)
              {
                IRequestData childConditionRequestor = childCondition as IRequestData;
                if (childConditionRequestor is not null)
                {
                  yield return childConditionRequestor;
                }
              }
            }
          }
        }
      }
    }

    private List<WorkflowQueueDetail> GetStepDetail(uint companyId, UserId userId, IWorkflowRepository repository, bool isNew)
    {
      List<string> incompletedSteps = new List<string>();
      // The interface is matched by simple name rather than by type. Containers are excluded even
      // when they implement it, and so are steps that are not included.
      var steps = this.WorkflowComponents.Where(c => c.GetType().GetInterface("IWorkflowStep") != null && c is not Container && c.IsIncluded == true);

      var incompleted = 0;

      foreach (IWorkflowStep step in steps)
      {
        if (!step.Status.IsComplete)
        {
          // Step names are taken in the current thread's culture, so the stored list depends on
          // the culture of whoever saves.
          string stepName = step.HeaderText.GetValue(System.Globalization.CultureInfo.CurrentCulture.Name);
          incompletedSteps.Add(stepName);
          incompleted++;
        }
      }

      List<WorkflowQueueDetail> details = new List<WorkflowQueueDetail>();

      // The steps query is lazy, so Count re-runs it. For example, 5 included steps with 2
      // incomplete produce the values 5 and 2, plus the two step names joined by a comma.
      details.Add(new WorkflowQueueDetail
        {
          Key = "Total Steps",
          WorkflowId = this.Id,
          DecimalValue = steps.Count(),
        });

      details.Add(new WorkflowQueueDetail
        {
          Key = "Total Steps Incomplete",
          WorkflowId = this.Id,
          DecimalValue = incompleted,
        });

      details.Add(new WorkflowQueueDetail
        {
          Key = "Steps Incomplete",
          WorkflowId = this.Id,
          StringValue = string.Join(",", incompletedSteps),
        });

      return details;
    }
  }
}
