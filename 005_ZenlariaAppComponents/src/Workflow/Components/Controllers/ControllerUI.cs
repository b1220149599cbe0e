/*
 * Base for workflow controller panels: it renders a right-floated finish button whose label and
 * colour subclasses may override. The button is enabled only when the inherited Component is ready
 * to complete, the inherited Enabled flag is set and no auto-completion is running. A finish
 * starts either from a click or from the component's OnShouldComplete event, which first reports
 * OnToggleAutoCompleting(true) to the parent. OnFinishWorkflow asks the workflow provider to
 * finish and hands the result to WorkflowContext. The panel re-renders whenever its current
 * WorkflowContext raises OnRefreshWorkflow, moving that subscription when the context changes and
 * dropping it on disposal.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using System;
using System.Threading.Tasks;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.App.Components.Workflow.Components.Controllers
{
    public abstract class ControllerUI<T> : WorkflowComponentUIBase<T>, IDisposable where T : IWorkflowController
    {
        // for refresh handling

        private WorkflowContext previousWorkflowContext;

        public void Dispose()
        {
            if (previousWorkflowContext != null)
            {
                previousWorkflowContext.OnRefreshWorkflow -= OnRefreshWorkflow;
            }
        }

        [Inject]
        public IStringLocalizer<Lang> ZenlariaLocalizer { get; set; }

        [Inject]
        private IProcessEventService ProcessEventService { get; set; }

        [Parameter]
        public EventCallback<bool> OnToggleAutoCompleting { get; set; }

        protected virtual string FinishText
        {
            get
            {
                return ZenlariaLocalizer["workflow_controllers_general_finish_workflow"];
            }
        }

        protected virtual string FinishButtonThemeColor
        {
            get
            {
                return "primary";
            }
        }

        private bool IsFinishedEnabled
        {
            get
            {
                return Component != null
                    && Component.IsReadyToComplete
                    && !isAutoCompleting;
            }
        }

        /// <summary>
        /// True while an OnShouldComplete-triggered finish runs; it disables the finish button so a
        /// click cannot start a second finish.
        /// </summary>
        private bool isAutoCompleting = false;

        protected async override Task OnInitializedAsync()
        {
            // The parent is told before the flag is set and the finish starts; as an async lambda
            // on an event, the raiser does not wait for it.
            Component.OnShouldComplete += async (sender, args) =>
            {
                await OnToggleAutoCompleting.InvokeAsync(true);

                isAutoCompleting = true;

                await OnFinishWorkflow();
            };

            await base.OnInitializedAsync();
        }

        async Task OnFinishWorkflow()
        {
            // The workflow id and the context are both required; if either is missing nothing is
            // sent, but an auto-completion flag is still cleared below.
            if (Component?.InstanceProperties?.WorkflowId != null && WorkflowContext != null)
            {
                // Show processing

                WorkflowContext.IsProcessing = true;

                var finishResults = await WorkflowContext.WorkflowProvider.FinishWorkflow(Component.InstanceProperties.WorkflowId.Value);

                // A null result is replaced with a FinishWorkflowResult built from false and
                // "timeout", so WorkflowContext.FinishWorkflow is never handed null.
                if (finishResults == null)
                {
                    finishResults = new FinishWorkflowResult(false, "timeout", null);
                }

                WorkflowContext.FinishWorkflow(finishResults);

                WorkflowContext.IsProcessing = false;
            }

            // Resetting here re-enables the finish button and tells the parent the auto-completion
            // has ended, whether or not a finish call was made.
            if (isAutoCompleting)
            {
                isAutoCompleting = false;

                await OnToggleAutoCompleting.InvokeAsync(false);
            }
        }

        protected override void OnParametersSet()
        {
            base.OnParametersSet();

            // OnParametersSet runs on every parameter update, so the old subscription is removed
            // first; otherwise handlers would pile up on one context or stay attached to a
            // replaced one.
            if (previousWorkflowContext != null)
            {
                previousWorkflowContext.OnRefreshWorkflow -= OnRefreshWorkflow;
            }

            previousWorkflowContext = WorkflowContext;
            WorkflowContext.OnRefreshWorkflow += OnRefreshWorkflow;
        }

        private void OnRefreshWorkflow(object sender, EventArgs e)
        {
            StateHasChanged();
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "style", "float: right");
            builder.OpenComponent<TelerikButton>(2);
            builder.AddAttribute(3, "ThemeColor", FinishButtonThemeColor);
            builder.AddAttribute(4, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, OnFinishWorkflow));
            // Requires both this class's readiness check and the inherited Enabled flag.
            builder.AddAttribute(5, "Enabled", IsFinishedEnabled && Enabled);
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(buttonBuilder =>
            {
                buttonBuilder.AddContent(7, FinishText);
            }));
            builder.CloseComponent();
            builder.CloseElement();
        }
    }
}
