/*
 * Builds a drag-and-drop picker for the detail items a workflow header carries. On initialization
 * it collects the available items from two sources: the values of the configured enum type, and
 * the system provider's defined custom fields when a category is set. It then seeds the current
 * selection from the header's existing DetailSelections. When the list component reports a change,
 * the new selection is written back to the header, and the header is passed to the parent through
 * OnSelectionsChanged.
 */
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Zenlaria.Shared.Workflow.Models;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Zenlaria.App.Components.Component;
using Zenlaria.App.Components.Models;
using Zenlaria.App.Components.Providers;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Shared.Api.Models.System.CustomFields;


namespace Zenlaria.App.Components.WorkflowDefinitions;
public class HeaderDetailSelector : ComponentBase
{
    [Inject] private ISystemProvider SystemProvider { get; set; } = null!;

    [Parameter] public ConfigurableProperty PropertyConfiguration { get; set; } = null!;
    [Parameter] public IWorkflowHeaderV2 Header { get; set; } = null!;
    [Parameter] public EventCallback<IWorkflowHeaderV2> OnSelectionsChanged { get; set; }
    [Parameter] public bool Enabled { get; set; }

    /// <summary>
    /// Empty until PrepareAvailableItems assigns it, so any render before initialization finishes
    /// shows no choices.
    /// </summary>
    List<IHeaderDetailItem> availableDetails = new List<IHeaderDetailItem>();

    List<IHeaderDetailItem> selectedDetails = new List<IHeaderDetailItem>();

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<DragAndDropLists<IHeaderDetailItem>>(0);
        builder.AddComponentParameter(1, "Data", (IEnumerable<IHeaderDetailItem>)availableDetails);
        builder.AddComponentParameter(2, "Enabled", Enabled);
        builder.AddComponentParameter(3, "Value", (IEnumerable<IHeaderDetailItem>)selectedDetails);
        builder.AddComponentParameter(4, "DisplayFieldName", "DisplayName");
        builder.AddComponentParameter(5, "ValueChanged",
            EventCallback.Factory.Create<IEnumerable<IHeaderDetailItem>>(this, SelectedValueChanged));
        builder.CloseComponent();
    }

    protected override async Task OnInitializedAsync()
    {
        await base.OnInitializedAsync();
        await PrepareAvailableItems();
    }

    /// <summary>
    /// Header and local list each receive their own ToList result. The header is updated before the
    /// callback, so the parent always receives the changed selection.
    /// </summary>
    async Task SelectedValueChanged(IEnumerable<IHeaderDetailItem> selectedLoanHeaderItems)
    {
        Header.DetailSelections = selectedLoanHeaderItems.ToList();
        selectedDetails = selectedLoanHeaderItems.ToList();
        await OnSelectionsChanged.InvokeAsync(Header);
    }

    async Task PrepareAvailableItems()
    {
        // This local shadows the field, which is assigned only after both sources are gathered. A
        // render during the await below therefore still sees the previous list, not a half-filled
        // one.
        var availableDetails = new List<IHeaderDetailItem>();
        if (PropertyConfiguration.ListEnumType != null)
        {
            var availableItems = GetEnumItems(PropertyConfiguration.ListEnumType);
            availableDetails.AddRange(availableItems);
        }

        // With None, the service call is skipped entirely and only enum items are offered.
        if (PropertyConfiguration.CustomFieldCategory != global::Zenlaria.Lms.Api.Enumeration.CustomFieldCategory.None)
        {
            var customFields = await SystemProvider.GetDefinedFields(PropertyConfiguration.CustomFieldCategory, 0, 0, 0, 0, 0);
            var customFieldItems = GetCustomFields(customFields);
            availableDetails.AddRange(customFieldItems);
        }

        this.availableDetails = availableDetails;

        // A null DetailSelections gives an empty selection rather than an error.
        selectedDetails = new List<IHeaderDetailItem>();
        if (Header.DetailSelections != null)
        {
            selectedDetails.AddRange(Header.DetailSelections);
        }
    }

    /// <summary>
    /// Lazy iterator that yields one item for each value Enum.GetValues returns for the type.
    /// </summary>
    IEnumerable<IHeaderDetailItem> GetEnumItems(Type enumType)
    {
        var values = Enum.GetValues(enumType);
        foreach (var value in values)
        {
            yield return EnumHeaderDetailItem.CreateItem(enumType, value);
        }
    }

    /// <summary>
    /// CategoryId is cast to the enum without a range check. A null FieldName gets a fixed
    /// placeholder label, so the list always has text to show.
    /// </summary>
    IEnumerable<IHeaderDetailItem> GetCustomFields(IEnumerable<CustomFieldModel> customFields)
    {
        foreach (var field in customFields)
        {
            yield return new CustomFieldHeaderDetailItem()
            {
                CustomFieldCategory = (CustomFieldCategory)field.CategoryId,
                CustomFieldId = field.Id,
                DisplayName = field.FieldName ?? "(no field name)"
            };
        }
    }
}
