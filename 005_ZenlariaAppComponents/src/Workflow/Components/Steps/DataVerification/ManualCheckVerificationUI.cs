/*
 * Renders one manual verification check: the field name, its value, and a match button and a
 * not-match button. The card border and the button styles follow the Verification's current
 * result. A click writes new ManualVerificationData into the Verification, lets it process its
 * result, re-renders, and then awaits NotifyDataChanged on the cascaded DataVerificationContext.
 * The component also subscribes at initialization to the context's UpdatedFromEvent and re-renders
 * only for events carrying its own VerificationId. Dispose removes that handler.
 */
using System;
using System.Threading.Tasks;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components.DataVerification;
using Telerik.FontIcons;
using Telerik.Blazor.Components;
using Telerik.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace Zenlaria.App.Components.Workflow.Components.Steps.DataVerification {
    public class ManualCheckVerificationUI : ComponentBase, IDisposable {
        /// <summary>
        /// A null Verification or a null result falls back to Unknown, which gives the secondary
        /// border and outline buttons.
        /// </summary>
        private VerificationResultType currentResult => Verification?.Result ?? VerificationResultType.Unknown;

        /// <summary>
        /// Only Pass and Fail get a colour; Unknown and any other value fall to border-secondary.
        /// </summary>
        private string borderValidationStateClass => currentResult switch {
            VerificationResultType.Pass => "border-success",
            VerificationResultType.Fail => "border-danger",
            _ => "border-secondary"
            };

        /// <summary>
        /// A button is solid only when it matches the current result; with Unknown, both buttons
        /// are shown as outlines.
        /// </summary>
        private string matchButtonClass => currentResult == VerificationResultType.Pass
                ? "btn-success"
                : "btn-outline-success";
        
        private string notMatchedButtonClass => currentResult == VerificationResultType.Fail
                ? "btn-danger"
                : "btn-outline-danger";

        /// <summary>
        /// An ancestor must cascade this context, because OnInitialized subscribes to it without a
        /// null check.
        /// </summary>
        [CascadingParameter]
        private DataVerificationContext DataVerificationContext { get; set; }

        // holds the data of this component
        [Parameter]
        public ManualCheckVerification Verification { get; set; }

        protected override void OnInitialized() {
            base.OnInitialized();
            // Paired with the removal in Dispose, so the handler never outlives the component.
            this.DataVerificationContext.UpdatedFromEvent += this.DataVerificationContext_UpdatedFromEvent;
        }

        private void DataVerificationContext_UpdatedFromEvent(object sender, UpdatedFromEventArgs e) {
            // With a null Verification, the left side is a null Guid?, which never equals the
            // event's Guid, so the event is ignored.
            if (e.VerificationId != Verification?.VerificationId) return; // check if the changed data belongs to this component

            this.StateHasChanged();
        }

        // sets data matched
        private async Task SetMatched() {
            await ChangeData(isMatchChecked: true, isNotMatchChecked: false);
        }

        // sets data not matched
        private async Task SetNotMatched() {
            await ChangeData(isMatchChecked: false, isNotMatchChecked: true);
        }

        /// <summary>
        /// Both flags are always set explicitly, so each click replaces the whole data rather than
        /// leaving the other flag from an earlier click.
        /// </summary>
        private async Task ChangeData(bool isMatchChecked, bool isNotMatchChecked) {
            // update the data container of this component
            ManualVerificationData newData = new ManualVerificationData() {
                IsMatchChecked = isMatchChecked,
                IsNotMatchChecked = isNotMatchChecked
            };
            // UpdateData runs before ProcessResult, so the result is computed from the data just
            // set.
            this.Verification.UpdateData(newData);
            this.Verification.ProcessResult();
            // Rendering happens before the awaited notification, so the border and buttons show
            // the new result without waiting for ancestors to handle the change.
            this.StateHasChanged();

            // notify ancestors about data changed
            await this.DataVerificationContext.NotifyDataChanged(Verification.VerificationId, newData);
        }

        // cleanup
        public void Dispose() {
            // Without this removal the context would keep a reference to the disposed component
            // and keep calling StateHasChanged on it.
            this.DataVerificationContext.UpdatedFromEvent -= this.DataVerificationContext_UpdatedFromEvent;
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder) {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "manual-verification p-2 bg-light border border-1 rounded " + borderValidationStateClass);

            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "d-flex mb-1");
            builder.AddMarkupContent(4, "<span class=\"pe-1\">Verify</span>");
            builder.OpenElement(5, "strong");
            // Verification, its Field and FieldValue must be set, because the render dereferences
            // them directly after the "Verify" label.
            builder.AddContent(6, Verification.Field.Field);
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(7, "div");
            builder.AddAttribute(8, "class", "d-inline-flex border rounded border-secondary");

            builder.OpenElement(9, "div");
            builder.AddAttribute(10, "class", "align-middle bg-light rounded p-2");
            builder.AddContent(11, Verification.FieldValue);
            builder.CloseElement();

            builder.OpenElement(12, "div");
            builder.AddAttribute(13, "class", "btn-group");
            builder.AddAttribute(14, "role", "group");

            builder.OpenElement(15, "button");
            builder.AddAttribute(16, "type", "button");
            builder.AddAttribute(17, "class", "btn border-top-0 border-bottom-0 border-dark rounded-0 shadow-none " + matchButtonClass);
            // Blazor awaits the Task that SetMatched returns and re-renders this component once it
            // completes.
            builder.AddAttribute(18, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, SetMatched));
            builder.OpenComponent<TelerikFontIcon>(19);
            builder.AddComponentParameter(20, "Icon", (FontIcon?)FontIcon.Check);
            builder.CloseComponent();
            builder.CloseElement();

            builder.OpenElement(21, "button");
            builder.AddAttribute(22, "type", "button");
            builder.AddAttribute(23, "class", "btn border-0 rounded-0 shadow-none " + notMatchedButtonClass);
            // Mirrors the match button but calls SetNotMatched, so the two clicks differ only in
            // which flag ends up true.
            builder.AddAttribute(24, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, SetNotMatched));
            builder.OpenComponent<TelerikFontIcon>(25);
            builder.AddComponentParameter(26, "Icon", (FontIcon?)FontIcon.X);
            builder.CloseComponent();
            builder.CloseElement();

            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }
    }

    /// <summary>
    /// Carries the id of the verification whose data changed; the private init accessor means only
    /// the constructor can set it.
    /// </summary>
    public class UpdatedFromEventArgs : EventArgs {
        public Guid VerificationId { get; private init; }
        public UpdatedFromEventArgs(Guid verificationId) {
            VerificationId = verificationId;
        }
    }
}
