/*
 * Supplies form-building helpers for the vehicle property editor. A static render fragment emits a
 * fixed row of link buttons that open in a new tab. Other helpers split a Telerik template
 * context's items into form items keyed by field and form groups keyed by id. Filters then pick
 * named entries from the item dictionary.
 */
namespace Zenlaria.App.Components.Customer.Vehicle;

using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Components;
using Telerik.Blazor.Components;

public partial class CustVehiclePropEditComp : ComponentBase, vNext.BlazorComponents.FluentValidation.IValidatorFactory
{
    /// <summary>
    /// Buttons linking to vehicle valuation and state title forms
    /// </summary>
    private static RenderFragment<FormGroupRendererTemplateContext> VehicleLinksTemplate => context => builder =>
    {
        // Sequence numbers 0 to 5 stay fixed so the diff stays stable. The first three buttons get
        // no top margin and the last three do.
        builder.AddMarkupContent(0, LinkButton("http://www.kbb.com/used-cars/", "Kelly Blue Book", false));
        builder.AddMarkupContent(1, LinkButton("https://www.revenue.alabama.gov/forms/power-of-attorney/", "AL Blank Power of Attorney", false));
        builder.AddMarkupContent(2, LinkButton("https://dor.georgia.gov/document/document/mv-1-dor-motor-vehicle-titletag-application-revised-10-30-2018/download", "Georgia MV-1 Form", false));
        builder.AddMarkupContent(3, LinkButton("https://www.formalu.com/forms/835/application-for-certificate-of-title-to-record-or-transfer-to-lien", "Alabama MVT 20-1 Form", true));
        builder.AddMarkupContent(4, LinkButton("https://sos-prod.tnsosgovfiles.com/s3fs-public/document/SS-4258.pdf", "Tennessee MV SS-4258 Form", true));
        builder.AddMarkupContent(5, LinkButton("https://www.tn.gov/content/dam/tn/revenue/documents/forms/titlereg/f1315201Fill-in.pdf", "Tennessee Noting of Lien", true));
    };

    /// <summary>
    /// Href and text are inserted unescaped as raw markup. For example, spaced=true adds
    /// style="margin-top:1rem;" after target="_blank", while false adds nothing.
    /// </summary>
    private static string LinkButton(string href, string text, bool spaced)
        => $"<a class=\"k-button k-button-solid k-rounded-md k-button-solid-base\" href=\"{href}\" target=\"_blank\"{(spaced ? " style=\"margin-top:1rem;\"" : string.Empty)}>{text}</a>";

    /// <summary>
    /// Form items of the template keyed by field
    /// </summary>
    private static Dictionary<string, IFormItem> GetFormItems(FormItemsTemplateContext formContext)
        => formContext.Items.Where(item => item is IFormItem).Cast<IFormItem>().ToDictionary(item => item.Field, item => item);

    /// <summary>
    /// Form groups of the template keyed by id
    /// </summary>
    private static Dictionary<string, IFormGroup> GetFormGroups(FormItemsTemplateContext formContext)
        => formContext.Items.Where(item => item is IFormGroup).Cast<IFormGroup>().ToDictionary(formGroup => formGroup.Id, formGroup => formGroup);

    /// <summary>
    /// Dictionary keys are unique, so this yields at most one entry. ToDictionary in GetFormItems
    /// throws on a duplicate or null field, before this filter ever runs.
    /// </summary>
    private static IEnumerable<KeyValuePair<string, IFormItem>> GetFileSelectItems(Dictionary<string, IFormItem> formItems)
        => formItems.Where(x => x.Key == "FileSelect");

    /// <summary>
    /// As with FileSelect, this yields zero or one entry.
    /// </summary>
    private static IEnumerable<KeyValuePair<string, IFormItem>> GetFileTextItems(Dictionary<string, IFormItem> formItems)
        => formItems.Where(x => x.Key == "FileText");
}
