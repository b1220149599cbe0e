/*
 * Presents Yes, No and NA as toggle buttons over one nullable YesNoType, so at most one answer is
 * selected at a time. Each toggle handler passes its answer and new state to MaybeSetAnswerValue,
 * which updates Value and reports it through ValueChanged.
 */
using Microsoft.AspNetCore.Components;
using Telerik.Blazor.Components;
using Microsoft.Extensions.Localization;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.App.Components.Component;

public partial class YesNoButtonGroup : ComponentBase, IToggleableComponent
{
    [Inject]
    private IStringLocalizer<Lang> localization { get; set; }

    [Parameter]
    public string DisplayTextToken { get; set; } = string.Empty;

    [Parameter]
    public bool Enabled { get; set; } = true;

    [Parameter]
    public YesNoType? Value { get; set; }

    [Parameter]
    public EventCallback<YesNoType?> ValueChanged { get; set; }

    [Parameter]
    public YesNoButtonGroupOption? ButtonOptions { get; set; } = YesNoButtonGroupOption.Toggle;

    private bool YesSelected =>    Value is YesNoType.Yes;
    private bool NoSelected =>     Value is YesNoType.No;
    private bool NASelected =>     Value is YesNoType.NA;

    private async Task OnYesChanged(bool value) => await MaybeSetAnswerValue(YesNoType.Yes, value);
    private async Task OnNoChagned(bool value) => await MaybeSetAnswerValue(YesNoType.No, value);
    private async Task OnNAChanged(bool value) => await MaybeSetAnswerValue(YesNoType.NA, value);

    private async Task MaybeSetAnswerValue(YesNoType value, bool setValue)
    {
        // Switching a button on selects its answer, and switching the current answer off clears it
        // to null. Switching off an unselected answer, e.g. No while Yes is set, keeps Yes but
        // still notifies the parent.
        if (setValue)
        {
            Value = value;
        }
        else if (Value == value)
        {
            Value = null;
        }
        await ValueChanged.InvokeAsync(Value);
    }
}
