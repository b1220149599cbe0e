/*
 * Modal result dialog for finishing a workflow, driven by the WorkflowContext.OnFinishWorkflow
 * event it subscribes to once parameters arrive. While the IsAutoCompleting parameter is set, it
 * shows a title and message with no buttons and starts a stopwatch. When the finish result
 * arrives, the title and message come from localized keys chosen by success or failure. After a
 * successful auto-completion it waits until five seconds have passed since the stopwatch started
 * and then navigates to the workflow's close return URL. IsVisible combines the local flag, the
 * parameter, and the auto-completed and error flags. Closing after an error only hides the window;
 * closing after a success navigates away.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.Lms.Api.Utility;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.App.Components.Workflow.Components.Dialogs
{
    public class FinishDialog : ComponentBase, IDisposable
    {
        /// <summary>
        /// Set true when a finish result arrives and false by closing after an error; on its own it
        /// does not decide visibility, see IsVisible.
        /// </summary>
        private bool isVisible = false;

        private bool handlersAdded = false;

        private string title = String.Empty;

        private string message = String.Empty;

        /// <summary>
        /// Set when the result that ends an auto-completion arrives; together with a success it
        /// keeps the dialog hidden, since that path navigates away instead.
        /// </summary>
        private bool wasAutoCompleted = false;

        /// <summary>
        /// Local copy of the parameter: it is latched true when the parameter is true and cleared
        /// only by a finish result, so a later false parameter does not switch the layout back.
        /// </summary>
        private bool isAutoCompleting = false;

        private bool finishWorkflowReturnedError = false;

        /// <summary>
        /// Created at the first auto-completing parameter set and never restarted, so the minimum
        /// wait is measured from that moment.
        /// </summary>
        private Stopwatch stopwatch;

        private bool IsVisible
        {
            get
            {
                // Example: auto-completed and successful gives hidden even though isVisible was
                // set true; auto-completed with an error shows the error window.
                if (wasAutoCompleted && !finishWorkflowReturnedError)
                {
                    return false;
                }
                else
                {
                    return isVisible || IsAutoCompleting;
                }
            }
        }

        [Parameter]
        public WorkflowContext WorkflowContext { get; set; }

        [Parameter]
        public IWorkflow Workflow { get; set; }

        [Parameter]
        public WorkflowNavigator WorkflowNavigator { get; set; }

        [Parameter]
        public bool IsAutoCompleting { get; set; } = false;

        [Inject]
        public IStringLocalizer<Lang> ZenlariaLocalizer { get; set; }

        [Inject]
        public NavigationManager NavigationManager { get; set; }

        public void Dispose()
        {
            if (handlersAdded)
            {
                WorkflowContext.OnFinishWorkflow -= OnFinishWorkflow;

                handlersAdded = false;
            }
        }

        protected override async Task OnInitializedAsync()
        {
            title = ZenlariaLocalizer["workflow_common_auto_completing_title"];
            message = ZenlariaLocalizer["workflow_common_auto_completing_message"];
            await base.OnInitializedAsync();
        }

        protected override void OnParametersSet()
        {
            base.OnParametersSet();

            // This only turns the local flag on; the parameter turning false does not clear it.
            if (IsAutoCompleting)
            {
                 isAutoCompleting = true;

                if (stopwatch == null)
                {
                    stopwatch = new Stopwatch();

                    stopwatch.Start();
                }
            }

            // handlersAdded keeps this to a single subscription, which Dispose removes.
            if (WorkflowContext != null && !handlersAdded)
            {
                WorkflowContext.OnFinishWorkflow += OnFinishWorkflow;

                handlersAdded = true;
            }
        }

        /// <summary>
        /// Shared by the Close button and the window's title-bar close action.
        /// </summary>
        private void OnCloseClicked()
        {
            // After a failed finish, closing only hides the dialog, so the user stays on the
            // workflow.
            if (finishWorkflowReturnedError)
            {
                isVisible = false;
                return;
            }

            // On success the user leaves the workflow for the URL the navigator builds from the
            // customer id, without forcing a full page load or replacing the history entry.
            var returnUrl = WorkflowNavigator.GetWorkflowCloseReturnUrl(Workflow.InstanceProperties.CustomerId);

            NavigationManager.NavigateTo(returnUrl, false, false);
        }

        /// <summary>
        /// async void because it is an event handler; the raiser does not wait for the delay below.
        /// </summary>
        private async void OnFinishWorkflow(object sender, EventArgs<FinishWorkflowResult> finishResults)
        {
            // Set before the delay so IsVisible and OnCloseClicked already see the outcome.
            finishWorkflowReturnedError = !finishResults.Value.IsSuccessful;

            if(finishResults.Value.IsSuccessful && isAutoCompleting)
            {
                if (stopwatch != null)
                {
                    // Example: a result arriving 1,800 ms after the stopwatch started waits 3,200
                    // ms more; at 6,000 ms the value is -1,000 and there is no wait.
                    int waitTimeRemaining = 5000 - (int)stopwatch.ElapsedMilliseconds;

                    if (waitTimeRemaining > 0)
                    {
                        await Task.Delay(waitTimeRemaining);
                    }
                }


                // Navigates away; the code below still runs, but wasAutoCompleted then keeps the
                // window hidden.
                OnCloseClicked();
            }

            if (finishResults.Value.IsSuccessful)
            {
                title = ZenlariaLocalizer["workflow_common_finish_success_title"];

                if (!String.IsNullOrWhiteSpace(finishResults.Value.StatusMessage))
                {
                    // The status message is used as a localization key, not as display text.
                    message = ZenlariaLocalizer[finishResults.Value.StatusMessage];
                }
                else
                {
                    message = ZenlariaLocalizer["workflow_common_finish_success_message"];
                }
            }
            else
            { 
                finishWorkflowReturnedError = true;

                title = ZenlariaLocalizer["workflow_common_finish_error_title"];

                if (!String.IsNullOrWhiteSpace(finishResults.Value.ErrorMessage))
                {
                    // Likewise the error message is looked up as a localization key.
                    message = ZenlariaLocalizer[finishResults.Value.ErrorMessage];
                }
                else
                {
                    message = ZenlariaLocalizer["workflow_common_finish_error_message"];
                }
            }


            // Ending the auto-completion here also switches BuildRenderTree to the full window
            // with a Close button on the next render.
            if (isAutoCompleting)
            {
                wasAutoCompleted = true;

                isAutoCompleting = false;
            }



            // Make them visible
            isVisible = true;

            // The handler runs from an event rather than a component callback, so Blazor does not
            // re-render on its own.
            StateHasChanged();


        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // The normal layout has a Close button and a title-bar close action; the
            // auto-completing one shows only title and message, so the user cannot dismiss it
            // mid-run.
            if (!isAutoCompleting)
            {
                builder.OpenComponent<TelerikWindow>(0);
                builder.AddAttribute(1, "Modal", true);
                builder.AddAttribute(2, "Visible", IsVisible);
                builder.AddAttribute(3, "CloseOnOverlayClick", false);
                builder.AddAttribute(4, "WindowTitle", (RenderFragment)(titleBuilder =>
                {
                    titleBuilder.AddContent(5, title);
                }));
                builder.AddAttribute(6, "WindowContent", (RenderFragment)(contentBuilder =>
                {
                    contentBuilder.OpenElement(7, "div");
                    contentBuilder.AddContent(8, message);
                    contentBuilder.CloseElement();

                    contentBuilder.OpenElement(10, "div");
                    contentBuilder.AddAttribute(11, "style", "text-align: right;");
                    contentBuilder.OpenComponent<TelerikButton>(12);
                    contentBuilder.AddAttribute(13, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, OnCloseClicked));
                    contentBuilder.AddAttribute(14, "ChildContent", (RenderFragment)(buttonBuilder =>
                    {
                        buttonBuilder.AddContent(15, ZenlariaLocalizer["workflow_common_close"].Value);
                    }));
                    contentBuilder.CloseComponent();
                    contentBuilder.CloseElement();
                }));
                builder.AddAttribute(16, "WindowActions", (RenderFragment)(actionsBuilder =>
                {
                    actionsBuilder.OpenComponent<WindowAction>(17);
                    actionsBuilder.AddAttribute(18, "Name", "Close");
                    actionsBuilder.AddAttribute(19, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, OnCloseClicked));
                    actionsBuilder.CloseComponent();
                }));
                builder.CloseComponent();
                return;
            }

            // Different sequence numbers from the branch above make Blazor treat the two windows
            // as separate components when the layout switches.
            builder.OpenComponent<TelerikWindow>(20);
            builder.AddAttribute(21, "Modal", true);
            builder.AddAttribute(22, "Visible", IsVisible);
            builder.AddAttribute(23, "CloseOnOverlayClick", false);
            builder.AddAttribute(24, "WindowTitle", (RenderFragment)(titleBuilder =>
            {
                titleBuilder.AddContent(25, title);
            }));
            builder.AddAttribute(26, "WindowContent", (RenderFragment)(contentBuilder =>
            {
                contentBuilder.OpenElement(27, "div");
                contentBuilder.AddContent(28, message);
                contentBuilder.CloseElement();
            }));
            builder.CloseComponent();
        }
    }
}
