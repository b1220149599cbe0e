/*
 * Picks the step's localized text once, at initialization, by current culture name: the completed
 * message when the step is workable, otherwise the action-required message, so later parameter
 * changes don't refresh it.
 */
using System.Globalization;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.App.Components.Workflow.Components.Steps;
/// <summary>
/// Renders a ActionRequiredStepUI.
/// </summary>
public partial class ActionRequiredStepUI : WorkflowComponentUIBase<ActionRequiredStep>
{
    private string displayText = string.Empty;

    /// <inheritdoc />
    protected override void OnInitialized()
    {
        if (Component?.IsWorkable == true)
        {
            displayText = Component.CompletedMessage.GetValue(CultureInfo.CurrentCulture.Name) ?? string.Empty;
        }
        else
        {
            // A null Component or a missing translation leaves the text empty rather than null.
            displayText = Component?.ActionRequiredMessage.GetValue(CultureInfo.CurrentCulture.Name) ?? string.Empty;
        }
    }
}
