/*
 * Renders one full-text verification as a text box with check and X buttons, and keeps it in step
 * with a cascaded DataVerificationContext. A text change or a button click wraps the input in new
 * FullTextVerificationData, applies it to the verification, recomputes the result, re-renders, and
 * then sends the data through the context. The component subscribes to UpdatedFromEvent on
 * initialization and unsubscribes in Dispose. When an event names its own VerificationId, it
 * reloads inputText from the verification. Border and button colours follow the verification's
 * current result.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Telerik.Blazor.Components;
using Telerik.FontIcons;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components.DataVerification;

namespace Zenlaria.App.Components.Workflow.Components.Steps.DataVerification;

public class FullTextVerificationUI : ComponentBase, IDisposable
{
    private string inputText = string.Empty;

    /// <summary>
    /// A missing Verification counts as Unknown, so the styling getters below fall back to their
    /// neutral classes.
    /// </summary>
    private VerificationResultType currentResult
        => Verification?.Result ?? VerificationResultType.Unknown;

    /// <summary>
    /// Pass gives a success border, Fail a danger border, and Unknown or any other result the
    /// secondary border.
    /// </summary>
    private string borderValidationStateClass
    {
        get
        {
            return currentResult switch
            {
                VerificationResultType.Pass => "border-success",
                VerificationResultType.Fail => "border-danger",
                _ => "border-secondary",
            };
        }
    }

    /// <summary>
    /// Only Pass fills the check button and every other result shows it outlined;
    /// notMatchedButtonClass does the same for Fail.
    /// </summary>
    private string matchButtonClass
    {
        get
        {
            return currentResult switch
            {
                VerificationResultType.Pass => "btn-success",
                _ => "btn-outline-success"
            };
        }
    }

    private string notMatchedButtonClass
    {
        get
        {
            return currentResult switch
            {
                VerificationResultType.Fail => "btn-danger",
                _ => "btn-outline-danger"
            };
        }
    }

    [Parameter]
    public FullTextVerification Verification { get; set; }

    /// <summary>
    /// Must be cascaded by an ancestor, because OnInitialized and Dispose use it without a null
    /// check.
    /// </summary>
    [CascadingParameter]
    private DataVerificationContext DataVerificationContext { get; set; }

    protected override void OnInitialized()
    {
        base.OnInitialized();
        DataVerificationContext.UpdatedFromEvent += DataVerificationContext_UpdatedFromEvent;

        // inputText is seeded from the data here and reloaded when an event updates this
        // verification.
        inputText = Verification?.Data.Input ?? string.Empty;
    }

    private void DataVerificationContext_UpdatedFromEvent(object sender, UpdatedFromEventArgs e)
    {
        // The context raises this event for every verification it holds, so an event for a
        // different ID returns without a redraw.
        if (e.VerificationId != Verification?.VerificationId)
        {
            return;
        }

        inputText = Verification?.Data.Input ?? string.Empty;
        // The event comes from the context rather than from a UI callback, and Blazor only
        // re-renders by itself after its own callbacks.
        StateHasChanged();
    }

    private async Task OnClickVerify()
    {
        await ChangeData(inputText);
    }

    private async Task OnTextChanged(string newText)
    {
        inputText = newText;
        await ChangeData(newText);
    }

    /// <summary>
    /// The data is stored and the result recomputed before StateHasChanged, so the border and
    /// buttons show the new result at once; the context is notified last, after the local state is
    /// consistent.
    /// </summary>
    private async Task ChangeData(string newInput)
    {
        var newData = new FullTextVerificationData()
        {
            Input = newInput
        };

        Verification.UpdateData(newData);

        Verification.ProcessResult();

        StateHasChanged();

        await DataVerificationContext.NotifyDataChanged(Verification.VerificationId, newData);
    }

    public void Dispose()
    {
        DataVerificationContext.UpdatedFromEvent -= DataVerificationContext_UpdatedFromEvent;
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        // The result-dependent border class is appended to a fixed set of classes, so the frame
        // colour changes on each re-render.
        builder.AddAttribute(1, "class", "full-text-verification p-2 bg-light border border-1 rounded " + borderValidationStateClass);

        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", "d-flex mb-1");
        builder.AddMarkupContent(4, "<span class=\"pe-1\">Verify</span>");
        builder.OpenElement(5, "strong");
        // Shows the field name from Verification.Field, so Verification must be set before the
        // first render.
        builder.AddContent(6, Verification.Field.Field);
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(8, "div");
        builder.AddAttribute(9, "class", "d-inline-flex border rounded border-secondary");

        builder.OpenElement(10, "div");
        builder.AddAttribute(11, "class", "align-middle bg-light rounded p-1");
        // Value comes from inputText, and ValueChanged routes each edit through OnTextChanged,
        // which stores the edit, processes it and sends it.
        builder.OpenComponent<TelerikTextBox>(12);
        builder.AddComponentParameter(13, "Value", inputText);
        builder.AddComponentParameter(14, "ValueChanged", EventCallback.Factory.Create<string>(this, OnTextChanged));
        builder.CloseComponent();
        builder.CloseElement();

        builder.OpenElement(16, "div");
        builder.AddAttribute(17, "class", "btn-group");
        builder.AddAttribute(18, "role", "group");

        builder.OpenElement(19, "button");
        builder.AddAttribute(20, "type", "button");
        builder.AddAttribute(21, "class", "btn border-top-0 border-bottom-0 border-dark  rounded-0 shadow-none " + matchButtonClass);
        builder.AddAttribute(22, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OnClickVerify));
        builder.OpenComponent<TelerikFontIcon>(23);
        builder.AddComponentParameter(24, "Icon", (FontIcon?)FontIcon.Check);
        builder.CloseComponent();
        builder.CloseElement();

        builder.OpenElement(26, "button");
        builder.AddAttribute(27, "type", "button");
        builder.AddAttribute(28, "class", "btn border-0 rounded-0 shadow-none " + notMatchedButtonClass);
        builder.AddAttribute(29, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OnClickVerify));
        builder.OpenComponent<TelerikFontIcon>(30);
        builder.AddComponentParameter(31, "Icon", (FontIcon?)FontIcon.X);
        builder.CloseComponent();
        builder.CloseElement();

        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
    }
}
