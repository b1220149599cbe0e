/*
 * Code-behind for a Blazor multi-checklist workflow step that records pending checkbox changes in
 * a map from item index to checked state. When the step raises its save event, the map is handed
 * to the workflow step provider. A single toggle replaces the map with one entry, and checking all
 * rebuilds it with every index set to true.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using Serilog;
using System.Text.Encodings.Web;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.App.Components.Workflow.Components.Steps
{
    public partial class MultiChecklistStepUI : WorkflowComponentUIBase<MultiChecklistStep>
    {
        private Dictionary<int, bool> toUpdate = new Dictionary<int, bool>();

        /// <summary>
        /// Falls back to an empty string when no component is bound.
        /// </summary>
        private string Description => Component != null ? Component.Description.GetValue(System.Globalization.CultureInfo.CurrentCulture.Name) : string.Empty;

        [Inject]
        IStringLocalizer<Lang> ZenlariaLocalizer { get; set; }

        [Inject]
        private IProcessEventService ProcessEventService { get; set; }

        protected override async Task OnInitializedAsync()
        {
            // The subscription lets the pending changes reach the provider whenever the component
            // saves.
            Component.SaveComponent += OnSaveComponent;

            await base.OnInitializedAsync();
        }

        private void OnSaveComponent(object? sender, EventArgs args)
        {
            WorkflowContext.WorkflowStepProvider.UpdateMultiChecklistStepProperties(Component, toUpdate, ProcessEventService);
        }

        private void OnChecklistChange(bool newValue, int checklistItemIndex)
        {
            if (Component != null)
            {
                var changedItem = Component.CheckboxStepItems[checklistItemIndex];
                // The map is replaced rather than merged, so a save after several toggles sends
                // only the last one.
                toUpdate = new Dictionary<int, bool>() { { checklistItemIndex, newValue } };
                Component.UpdateChecklistItem(newValue, changedItem);

                StateHasChanged();
            }
        }

        private void CheckAll()
        {
            if (Component != null)
            {
                toUpdate = new Dictionary<int, bool>();
                foreach (var item in Component.CheckboxStepItems)
                {
                    // Keys are the item positions in the list, each mapped to true.
                    toUpdate.Add(Component.CheckboxStepItems.IndexOf(item), true);
                }

                Component.CheckAllItems();
                StateHasChanged();
            }
        }
    }
}
