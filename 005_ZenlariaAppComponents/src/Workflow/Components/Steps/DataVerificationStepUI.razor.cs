/*
 * Runs the data verification workflow step on screen. On initialization it wraps the step's
 * Component and the injected message sender in a DataVerificationContext and routes
 * VerificationChanged<ManualVerificationData> workflow events into that context. When the context
 * reports an update, the step's verification status is recomputed and the view re-renders. Dispose
 * detaches the handlers.
 */
using Microsoft.AspNetCore.Components;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Components.Services;
using Zenlaria.App.Components.Workflow.Components.Steps.DataVerification;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components.DataVerification;

namespace Zenlaria.App.Components.Workflow.Components.Steps
{
    public partial class DataVerificationStepUI : WorkflowComponentUIBase<Lms.Api.Workflow.ComponentWorkflow.Components.DataVerification.DataVerificationStep>, IDisposable
    {
        [Inject]
        IProcessEventService ProcessEventService { get; set; }

        [Inject]
        IWorkflowMessageSender WorkflowEventSender { get; set; }

        DataVerificationContext dataVerificationContext;

        protected override async Task OnInitializedAsync()
        {
            await base.OnInitializedAsync();

            // The context is built after base initialization, so it receives whatever Component
            // the base has set by then.
            dataVerificationContext = new DataVerificationContext(Component, WorkflowEventSender);
            await ListenForWorkflowEvent<VerificationChanged<ManualVerificationData>>(
                dataVerificationContext.UpdateFromEvent<ManualVerificationData>
            );

            dataVerificationContext.UpdatedFromEvent += DataVerificationContext_UpdatedFromEvent;
            // Both incoming events and data changes use one handler, so both take the same
            // recompute-then-render path.
            dataVerificationContext.DataChanged += DataVerificationContext_UpdatedFromEvent;
        }

        private void DataVerificationContext_UpdatedFromEvent(object sender, UpdatedFromEventArgs e)
        {
            // Status is recomputed before StateHasChanged so that the render shows the new status.
            Component.ProcessVerificationsForStatus();
            StateHasChanged();
        }

        public void Dispose()
        {
            // The context stays null if disposal happens before OnInitializedAsync has assigned
            // it.
            if (dataVerificationContext != null)
            {
                dataVerificationContext.UpdatedFromEvent -= DataVerificationContext_UpdatedFromEvent;
                dataVerificationContext.DataChanged -= DataVerificationContext_UpdatedFromEvent;
            }
        }
    }
}
