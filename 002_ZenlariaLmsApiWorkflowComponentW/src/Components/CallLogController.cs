/*
 * Drives a call-log workflow made of two fixed, read-only steps. When built as a definition, it
 * appends a loan selection step and a call information step that points back at it, and records
 * both definition ids. Configuring supplies default appointment and document-request action items
 * when none are defined. Finishing an open instance marks it completed and writes a customer call
 * log entry. That entry is filled from the call information step's answers and the instance's
 * document attachments, and then the base finish runs. The definition ids stored during setup are
 * how the finish path finds the call information step again inside an instance.
 */
using Autofac;
using Newtonsoft.Json;
using Serilog;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.ActionItems;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components.LoanSelectionStep;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Zenlaria.Shared.Workflow.Models;
using WorkflowAttachmentType = Zenlaria.Lms.Api.Enumeration.Workflow.WorkflowAttachmentType;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;

[Serializable]
[WorkflowConfigurationAttribute("workflow_definition_type_calllog_controller", "workflow_definition_type_calllog_controller_description")]
public class CallLogController : WorkflowController
{
    #region ConfigurableProperties

    #endregion ConfigurableProperties

    #region PublishedProperties

    #endregion PublishedProperties

    #region Conditions/ActionItems

    #endregion Conditions/ActionItems

    #region Properties

    /// <summary>
    /// Set in InitializeAsWorkflowDefinition and copied into the call information step as its
    /// LoanSelectedGuid.
    /// </summary>
    public Guid LoanSelectionStepDefinitionId { get; set; }
    /// <summary>
    /// CreateCallLogEntry uses this to find the call information step among the instance's
    /// components; if nothing matches, the entry is written with a zero disposition, a zero phone
    /// id and empty SpokeTo.
    /// </summary>
    public Guid CallInformationStepDefinitionId { get; set; }

    #endregion Properties
    #region Constructors
    public CallLogController()
    {
    }
    #endregion Constructors

    #region Methods

    public override void ConfigureComponent()
    {
        // Defaults are seeded only into an empty list, so configured action items are kept and
        // repeated configuration does not add duplicates.
        if (WorkflowActionItems.Count == 0)
        {
            WorkflowActionItems.Add(new CreateAppointmentActionItem());
            WorkflowActionItems.Add(new RequestDocumentsActionItem(null));
        }

        base.ConfigureComponent();
    }

    public override void InitializeAsWorkflowDefinition()
    {
        base.InitializeAsWorkflowDefinition();
        var loanSelectionStep = new LoanSelectionStep.LoanSelectionStep
        {
            UpdateAttachments = true,
            ShowActiveLoansOnly = true,
            IsDefinitionReadOnly = true
        };
     
        loanSelectionStep.HeaderText.Add(new MultiLingualValue("en-US", "Select Loans/Checks the call is in reference to."));
        loanSelectionStep.HeaderText.Add(new MultiLingualValue("es-US", "Select Loans/Checks the call is in reference to but in Spanish."));
        // With no Workflow the steps are not added, but their definition ids are still recorded
        // below.
        Workflow?.WorkflowComponents.Add(loanSelectionStep);
        // This must be read before the call information step is built, because that step's
        // LoanSelectedGuid copies this value.
        this.LoanSelectionStepDefinitionId = loanSelectionStep.DefinitionComponentId;
        var callInformationStep = new CallInformationStep()
        {
            IsDefinitionReadOnly = true,
            LoanSelectedGuid= this.LoanSelectionStepDefinitionId
        };
        callInformationStep.HeaderText.Add(new MultiLingualValue("en-US","Call Information Step"));
        callInformationStep.HeaderText.Add(new MultiLingualValue("es-US", "Call Information Step"));
        Workflow?.WorkflowComponents.Add(callInformationStep);
        this.CallInformationStepDefinitionId = callInformationStep.DefinitionComponentId;
    }

    public override async  Task<FinishWorkflowResult> FinishWorkflow(ILifetimeScope lifetimeScope, ILogger logger, string ipAddress)
    {
        // A workflow without instance properties, such as a definition, gets a failure with no
        // message key.
        if (Workflow != null && Workflow.InstanceProperties != null)
        {
            //Have we already been completed
            if (Workflow.InstanceProperties.WorkflowStatus.IsClosed)
            {
                return new FinishWorkflowResult(false, "workflow_common_finish_error_alreadyfinished", null);
            }

            // The status is changed before the entry is written; if CreateCallLogEntry throws, the
            // in-memory status is already Completed and the base finish does not run.
            Workflow.InstanceProperties.WorkflowStatus =
                WorkflowStatus.ChecklistStatuses.Completed;
            CreateCallLogEntry();
            
            return await base.FinishWorkflow(lifetimeScope, logger, ipAddress);
        }

        return new FinishWorkflowResult(false, null, null);
    }

    /// <summary>
    /// Returns the id produced by the data accessor. It throws when called on a definition, when
    /// the instance has no workflow reference, or when there is no data accessor.
    /// </summary>
    private uint CreateCallLogEntry()
    {
        if (InstanceProperties == null)
        {
            throw new InvalidOperationException(
                "Cannot create a call log entry for a workflow definition. Instantiate a workflow to create a call log entry.");
        }

        if (InstanceProperties.Workflow == null)
        {
            throw new InvalidOperationException(
                "Cannot find reference to workflow when attempting to create a call log entry.");
        }

        if (DataAccessor == null)
        {
            throw new InvalidOperationException(
                "Cannot create a call log entry from the front end.  No Data Access found when attempting to create a call long entry.");
        }

        string spokeTo = string.Empty;
        uint phoneNumberCalledId = 0;
        uint callResult = 0;

        IWorkflowComponent? callInformationStep = InstanceProperties.Workflow.WorkflowComponents.Where(x=>x.DefinitionComponentId == this.CallInformationStepDefinitionId).FirstOrDefault();
        if (callInformationStep != null)
        {
            var callInfo = callInformationStep as CallInformationStep;
            if (callInfo != null)
            {
                // A failed parse leaves zero; for example, CallResult "12" gives disposition 12,
                // while null or "abc" gives 0. The same applies to PhoneNumberCalled below.
                uint.TryParse(callInfo.CallResult, out callResult);
                spokeTo = callInfo.ContactType??string.Empty;
                uint.TryParse(callInfo.PhoneNumberCalled, out phoneNumberCalledId);
            }
        }
        
        // Appointment, store and live-check fields are left null, the note is empty, and a missing
        // LoanId becomes 0 for TransactionHeaderId.
        var newCallLog = new Shared.Api.Models.Customer.CustomerCallLog
        {
            AppointmentId = null,
            AutopayAction = AutopayAction.Unknown,
            CallDate_UTC = DateTime.UtcNow,
            CallDispositionId = callResult,
            CollectionsDispositionId = null,
            CompanyId = InstanceProperties.CompanyId,
            CustomerId = InstanceProperties.CustomerId,
            LiveCheckDisposition = null,
            LiveCheckId = null,
            LMSUserId = InstanceProperties.UserId,
            Note = string.Empty,
            OldVersion1TransactionId = 0,
            PhoneNumberCalledId = phoneNumberCalledId,
            SpokeTo = spokeTo,
            StoreId = null,
            TransactionHeaderId = InstanceProperties.LoanId.GetValueOrDefault(), //This will be null in the context of a Service Workflow.  
            WasAppointmentCreated = false
        };

        // Only attachments typed as Document are linked to the new entry.
        return DataAccessor.CreateCustomerCallLogEntry(newCallLog, 
            InstanceProperties.AttachmentPoints.Where(x=> x.AttachmentType == WorkflowAttachmentType.Document).Select(x=> x.AttachmentId));
    }
    

    #endregion Methods
}
