/*
 * Renders a loan-signing status step as a list of bold "Title: value" pairs. The pairs show when
 * signing completed and, when set, the previous completion, expiration and final expiration times,
 * each converted from UTC to the local time zone of the running process. A step with no completion
 * time shows a localized "not signed" text instead. When the step is deferred, a button asks the
 * workflow step provider to remove the deferral and rebinds the workflow context to the workflow
 * it returns.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;

namespace Zenlaria.App.Components.Workflow.Components.Steps
{
    public class LoanSigningStatusStepUI : WorkflowComponentUIBase<LoanSigningStatusStep>
    {
        [Inject] private IStringLocalizer<Lang> ZenlariaLocalizer { get; set; }

        /// <summary>
        /// One label/value pair, consumed by the MyDisplayMessage template.
        /// </summary>
        private class DisplayItem
        {
            public DisplayItem(string title, string message)
            {
                this.Title = title;
                this.Message = message;
            }
            public string Title { get; set; }
            public string Message { get; set; }
        }

        /// <summary>
        /// The completion time in local time with the "g" format (short date and short time of the
        /// current culture), or the localized not-signed text when CompletedOnUTC is null or the
        /// step is missing.
        /// </summary>
        private string SigningStatusText
        {
            get
            {
                if (this.Component?.CompletedOnUTC != null)
                {
                    return TimeZoneInfo.ConvertTimeFromUtc(this.Component.CompletedOnUTC.Value, TimeZoneInfo.Local).ToString("g");
                }
                else
                {
                    return this.ZenlariaLocalizer["workflow_step_loansigningstatus_notsigned"];
                }
            }
        }

        /// <summary>
        /// Template that turns one DisplayItem into an inline-block div: a bold title followed by a
        /// colon, then the message. Its sequence numbers are scoped to this fragment's own builder.
        /// </summary>
        private RenderFragment<DisplayItem> MyDisplayMessage = delegate (DisplayItem displayItem)
        {
            return delegate (RenderTreeBuilder __builder2)
            {
                __builder2.OpenElement(19, "div");
                __builder2.AddAttribute(20, "style", "display: inline-block; padding: 3px;");
                __builder2.OpenElement(21, "div");
                __builder2.AddAttribute(22, "style", "display: inline-block; font-weight: bold; margin-right: 3px;");
                __builder2.AddContent(23, displayItem.Title);
                __builder2.AddContent(24, ":");
                __builder2.CloseElement();
                __builder2.AddMarkupContent(25, "\r\n        ");
                __builder2.OpenElement(26, "div");
                __builder2.AddAttribute(27, "style", "display: inline-block;");
                __builder2.AddContent(28, displayItem.Message);
                __builder2.CloseElement();
                __builder2.CloseElement();
            };
        };



        protected override Task OnParametersSetAsync()
        {
            return base.OnParametersSetAsync();
        }

        /// <summary>
        /// Runs only when the context, the component id and the workflow id are all present;
        /// otherwise the click does nothing.
        /// </summary>
        private async Task UnDeferLoan()
        {
            if (this.WorkflowContext != null && this.Component?.WorkflowComponentId != null && this.Component?.InstanceProperties?.WorkflowId != null)
            {
                var newWorkflow = await this.WorkflowContext.WorkflowStepProvider.LoanSigningStatusStep_RemoveDeferral(this.Component.InstanceProperties.WorkflowId.Value, this.Component.WorkflowComponentId.Value);
                // A null workflow from the provider leaves the context and the display unchanged.
                if (this.WorkflowContext != null && newWorkflow != null)
                {
                    // Replaces the context's workflow with the returned one, then re-renders so
                    // the deferral section reflects the new step state.
                    this.WorkflowContext.RebindWorkflow(newWorkflow);
                    this.StateHasChanged();
                }
            }
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            if (this.Component == null)
            {
                return;
            }

            builder.OpenComponent<StepUI>(0);
            builder.AddAttribute(1, "Enabled", Enabled);
            builder.AddAttribute(2, "WorkflowStep", this.Component);
            builder.AddAttribute(3, "WorkflowContext", this.WorkflowContext);
            builder.AddAttribute(4, "ChildContent", (RenderFragment)BuildStatusContent);
            builder.CloseComponent();
        }

        private void BuildStatusContent(RenderTreeBuilder builder)
        {
            // The signed-on row is always shown; the three rows below appear only when their UTC
            // value is set.
            builder.AddContent(0, MyDisplayMessage(new DisplayItem(this.ZenlariaLocalizer["workflow_step_loansigningstatus_signedon"], SigningStatusText)));

            if (this.Component.PreviouslyCompletedOnUTC.HasValue)
            {
                builder.AddContent(1, MyDisplayMessage(new DisplayItem(this.ZenlariaLocalizer["workflow_step_loansigningstatus_previoussignedon"], ToLocalDisplay(this.Component.PreviouslyCompletedOnUTC.Value))));
            }

            if (this.Component.ExpirationDateUTC.HasValue)
            {
                builder.AddContent(2, MyDisplayMessage(new DisplayItem(this.ZenlariaLocalizer["workflow_step_loansigningstatus_expireson"], ToLocalDisplay(this.Component.ExpirationDateUTC.Value))));
            }

            if (this.Component.FinalExpirationDateUTC.HasValue)
            {
                builder.AddContent(3, MyDisplayMessage(new DisplayItem(this.ZenlariaLocalizer["workflow_step_loansigningstatus_finalexpireation"], ToLocalDisplay(this.Component.FinalExpirationDateUTC.Value))));
            }

            // Only a value of exactly true shows the separator, the deferral text and the
            // remove-deferral button.
            if (this.Component.IsDeferred == true)
            {
                builder.AddMarkupContent(4, "<hr>");
                builder.OpenElement(5, "div");
                builder.AddContent(6, this.ZenlariaLocalizer["workflow_step_loansigningstatus_singingisdeferred"].Value);
                builder.OpenElement(7, "span");
                builder.AddAttribute(8, "style", "float: right;");
                builder.OpenComponent<TelerikButton>(9);
                builder.AddAttribute(10, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, UnDeferLoan));
                builder.AddAttribute(11, "ChildContent", (RenderFragment)(buttonBuilder =>
                    buttonBuilder.AddContent(0, this.ZenlariaLocalizer["workflow_steps_loansingingstatus_removaldeferral"].Value)));
                builder.CloseComponent();
                builder.CloseElement();
                builder.CloseElement();
            }
        }

        /// <summary>
        /// Uses the same UTC-to-local conversion and "g" format as SigningStatusText, for the
        /// optional date rows.
        /// </summary>
        private static string ToLocalDisplay(DateTime utcValue)
        {
            return TimeZoneInfo.ConvertTimeFromUtc(utcValue, TimeZoneInfo.Local).ToString("g");
        }
    }
}
