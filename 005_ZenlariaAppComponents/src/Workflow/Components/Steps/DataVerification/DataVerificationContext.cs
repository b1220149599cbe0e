/*
 * Links the data-verification UI pieces of one DataVerificationStep to the workflow messaging
 * layer. When a user edits a verification, NotifyDataChanged raises DataChanged and then sends a
 * Verify message that carries a fresh event GUID. When a VerificationChanged event arrives,
 * UpdateFromEvent applies it to the step and then raises UpdatedFromEvent, so listeners read data
 * that is already updated.
 */
using Zenlaria.App.Components.Providers;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components.DataVerification;

namespace Zenlaria.App.Components.Workflow.Components.Steps.DataVerification;

public class DataVerificationContext
{
    /// <summary>
    /// Holds the GUID of each Verify message sent from this context; this class only adds to it.
    /// </summary>
    private readonly HashSet<Guid> eventGuids;
    private readonly IWorkflowMessageSender workflowMessageSender;

    public DataVerificationContext(DataVerificationStep component, IWorkflowMessageSender workflowMessageSender)
    {
        eventGuids = [];
        Component = component ?? throw new ArgumentNullException(nameof(component));
        this.workflowMessageSender = workflowMessageSender ?? throw new ArgumentNullException(nameof(workflowMessageSender));
    }

    public DataVerificationStep Component { get; private init; }

    public event EventHandler<UpdatedFromEventArgs> UpdatedFromEvent;

    public event EventHandler<UpdatedFromEventArgs> DataChanged;

    public async Task NotifyDataChanged<TVerificationData>(Guid verificationId, TVerificationData verificationData)
    {
        // The message needs both IDs, so this check runs before DataChanged is raised; if either
        // is missing, nothing is raised or sent.
        if (Component.InstanceProperties?.WorkflowId == null || Component.WorkflowComponentId == null)
        {
            throw new InvalidOperationException("Context and/or step are not defined.  Cannot update value.");
        }

        // Notfiy that the data has been changed by the user.  This allows the page to save
        DataChanged?.Invoke(this, new(verificationId));

        // A new GUID is made on each call, so two sends with the same verification ID and data
        // still carry different event GUIDs.
        var uniqueEventGuid = Guid.NewGuid();
        eventGuids.Add(uniqueEventGuid);

        // Inform the LMS API that this data verification has been updated
        Verify<TVerificationData> verifyEvent = new()
        {
            WorkflowId = Component.InstanceProperties.WorkflowId.Value,
            ComponentId = Component.WorkflowComponentId.Value,
            VerificationId = verificationId,
            EventGuid = uniqueEventGuid,
            Data = verificationData
        };

        await workflowMessageSender.Send(verifyEvent);
    }

    public void UpdateFromEvent<TVerificationData>(VerificationChanged<TVerificationData> ev)
    {
        // The step is updated before the event is raised, so handlers such as
        // FullTextVerificationUI reload data that already includes the change.
        Component.UpdateFromEvent(ev);

        // Notify the verification that its data has been updated
        UpdatedFromEvent?.Invoke(this, new(ev.VerificationId));
    }
}
