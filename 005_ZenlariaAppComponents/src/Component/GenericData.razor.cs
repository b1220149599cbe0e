/*
 * Edits one workflow value stored as a string, shown as a date, number, list choice or text
 * depending on CompType. OnInitialized parses GenericValue once into the typed field the markup
 * binds to. Edits flow back only through ValueChanged, so the parent keeps the stored string. Text
 * and numeric edits pass through OnValidate first, which sets ErrorMessage and ValidationStyle and
 * holds back the callback on failure; list edits skip validation.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Validation;
using Zenlaria.Lms.Api.Enumeration.Workflow;
using Zenlaria.Shared.Api.Models;
using Zenlaria.Shared.Api.Models.Workflow;

namespace Zenlaria.App.Components.Component;

public partial class GenericData : ComponentBase
{
    [Inject]
    private IStringLocalizer<Lang>? ZenlariaLocalizer { get; set; }

    [Parameter]
    public ComponentType CompType { get; set; }
    [Parameter]
    public GenericDataInputValidation Validation { get; set; } = new();
    [Parameter]
    public List<ListInfo> ListData { get; set; } = [];
    [Parameter]
    public string Width { get; set; } = string.Empty;
    /// <summary>
    /// Raw stored value. It is parsed only in OnInitialized, so a later change to this parameter
    /// does not refresh the typed fields.
    /// </summary>
    [Parameter]
    public string GenericValue { get; set; }
    [Parameter]
    public bool Validate { get; set; }
    [Parameter]
    public EventCallback<string> ValueChanged { get; set;}
    
    public DateTime? GenericDate { get; set; }
    public string? GenericText { get; set; }
    public decimal? GenericNumber { get; set; }
    
    private IEnumerable<ListInfo> SelectedListData { get; set; } = [];
    private string? ErrorMessage { get; set; } = string.Empty;
    private string ValidationStyle { get; set; } = string.Empty;

    [Inject]
    private IStringLocalizer<Lang>? Lang { get; set; }

    protected override void OnInitialized()
    {
        try
        {
            switch (CompType)
            {
                case ComponentType.Date:
                    // A null value leaves the date empty; any other string that DateTime.Parse
                    // rejects throws and lands in the catch below.
                    GenericDate = GenericValue == null ? null : DateTime.Parse(GenericValue);
                    break;
                case ComponentType.Numeric:
                    // TryParse fails for null, empty or non-numeric text, leaving GenericNumber
                    // null; "12.5" yields 12.5 under a culture with a dot decimal separator.
                    if (decimal.TryParse(GenericValue, out var myDecimal))
                    {
                        GenericNumber = GenericValue != null && GenericValue != string.Empty ? myDecimal : null;
                    }
                    break;
                case ComponentType.List:
                    // Preselects list entries whose Id equals the stored value; with no match the
                    // selection is empty.
                    SelectedListData = ListData.Where(l => l.Id == GenericValue);
                    break;
                default:
                    GenericText = GenericValue;
                    break;
            }

            base.OnInitialized();
        }
        catch (Exception e)
        {
            // A parse failure is only logged, so the component still renders with the typed fields
            // at their defaults.
            Console.WriteLine("Error: " + e);
        }
    }

    private async Task OnValueChanged(object valueSelected)
    {
        var newVal = valueSelected?.ToString();
        // The parent receives the new value only when validation passes; otherwise it keeps its
        // previous value while the error shows.
        if (OnValidate(newVal))
        {
            await ValueChanged.InvokeAsync(newVal);
        }
    }

    private bool OnValidate(string? valueSelected)
    {
        ErrorMessage = string.Empty;
        ValidationStyle = string.Empty;

        // Validation runs only when enabled and a value exists, so a cleared input always passes.
        if (Validate && valueSelected != null)
        {
            switch (CompType)
            {
                case ComponentType.Text:
                    // Each bound counts only when above zero: with MinLength 0 and MaxLength 5,
                    // "abcdef" (length 6) fails while an empty string passes.
                    if ((Validation?.MaxLength > 0 && valueSelected.ToString().Length > Validation?.MaxLength) ||
                        (Validation?.MinLength > 0 && valueSelected.ToString().Length < Validation?.MinLength))
                    {
                        ErrorMessage = Lang["workflow_generic_data_length_validation", Validation?.MinLength, Validation?.MaxLength];
                    }
                    break;
                case ComponentType.Numeric:
                    // Numeric bounds also count only when positive: with MinValue 10 and MaxValue
                    // 0, 3 fails and 500 passes.
                    var numVal = decimal.Parse(valueSelected.ToString());
                    if ((Validation?.MaxValue > 0 && numVal > Validation?.MaxValue) ||
                        (Validation?.MinValue > 0 && numVal < Validation?.MinValue))
                    {
                        ErrorMessage = Lang["workflow_generic_data_value_validation", Validation?.MinValue, Validation?.MaxValue];
                    }
                    break;
            }
        }

        if (ErrorMessage.IsNotNullOrWhiteSpace())
        {
            ValidationStyle = "validation-failed";
            return false;
        }

        return true;
    }

    private async Task OnListValueChanged()
    {
        var valueSelected = GenericText?.ToString();
        await ValueChanged.InvokeAsync(valueSelected);
    }

    private async Task OnSelectList(IEnumerable<ListInfo> selectedItems)
    {
        SelectedListData = selectedItems;
        // An empty selection still replaces SelectedListData but sends nothing to the parent;
        // otherwise the first selected Id becomes the value.
        if(SelectedListData != null && SelectedListData.Count() > 0)
        {
            GenericText = SelectedListData.Select(s => s.Id).FirstOrDefault();
            await ValueChanged.InvokeAsync(GenericText);
        }
    }
}
