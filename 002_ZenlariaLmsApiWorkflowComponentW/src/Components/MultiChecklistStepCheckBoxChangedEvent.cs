/*
 * Applies a batch of checkbox changes, keyed by item position, to a MultiChecklistStep and writes
 * one activity log entry that describes them. For each entry in ItemsToUpdate whose value differs
 * from the item's current state, it calls the step's UpdateChecklistItem overload that takes the
 * item, which recomputes completion and calls UpdateStep. The item's en-US text is collected for
 * the log message.
 */
using Newtonsoft.Json;
using System.Text;
using Autofac;
using Serilog;
using Zenlaria.Lms.Api.Enumeration.Workflow;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Zenlaria.Database.Repository.Workflow.Interfaces;
using Zenlaria.Shared.Api.Models.User;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;

/// <summary>
/// Component event to handle making a change to the multi check list step.
/// </summary>
[Serializable]
public class MultiChecklistStepCheckBoxChangedEvent : ComponentEventHandler
{
    /// <inheritdoc />
    protected override Task<IEventResponse?> ProcessComponentEvent(ILifetimeScope scope, ILogger logger,
                                                                   uint companyId, UserId userId,
                                                                   IWorkflow workflow, Guid? componentGuid,
                                                                   IWorkflowComponent component, string ipAddress)
    {
        var workflowId = workflow.Id;
        if (component is MultiChecklistStep multiCheckListStepComponent)
        {
            // Only changed items are recorded here, so the log lists real changes and not every
            // entry that was sent.
            var checkboxInfos = new List<(string CheckboxName, bool NewValue)>();
            foreach (var item in ItemsToUpdate)
            {
                // Keys must be zero-based positions in CheckboxStepItems. A key outside the list
                // throws ArgumentOutOfRangeException, and items handled before it keep their new
                // values.
                var checkListItemInfo = multiCheckListStepComponent.CheckboxStepItems[item.Key];

                // Entries that match the current state are skipped, so they neither trigger a
                // completion recalculation nor appear in the log.
                if (checkListItemInfo.IsChecked != item.Value)
                {
                    multiCheckListStepComponent.UpdateChecklistItem(item.Value, checkListItemInfo);

                    var checkboxName = checkListItemInfo.CheckListItemText.GetValue("en-US");

                    checkboxInfos.Add((checkboxName, item.Value));
                }
            }

            var repo = scope.Resolve<IWorkflowRepository>();
            var stringBuilder = new StringBuilder();
            // Example: entries {0: true, 2: false} that both change give "Updated checkbox items
            // to: A: True B: False", where A and B are those items' en-US texts. If nothing
            // changed, the entry is still written with only the prefix.
            stringBuilder.Append($"Updated checkbox items to:");
            foreach (var (CheckboxName, NewValue) in checkboxInfos)
            {
                stringBuilder.Append($" {CheckboxName}: {NewValue}");
            }

            repo.AddActivityLog(workflowId, companyId, DateTime.UtcNow, userId,
                                componentGuid, WorkflowConfiguration.GetDisplayName(component),
                                ActivityCategory.PropertiesUpdates, stringBuilder.ToString(), ipAddress);
        }
        else
        {
            // A component that is not a MultiChecklistStep is rejected before any checkbox is
            // touched.
            throw new ArgumentException(
                                        $"Component with guid {componentGuid} in workflow id { workflowId } is not of type ChecklistStep.",
                                        nameof(componentGuid));
        }

        return Task.FromResult<IEventResponse?>(null);
    }

    /// <summary>
    /// List of checkbox item info objects
    /// </summary>
    public IDictionary<int, bool> ItemsToUpdate { get; set; } = new Dictionary<int, bool>();

    /// <summary>
    /// A model to represent a single item that needs to be updated.
    /// </summary>
    public class CheckListItemInfo
    {
        /// <summary>
        /// Constructor for Checkbox item info
        /// </summary>
        /// <param name="index">Checkbox Index</param>
        /// <param name="isChecked">IsChecked status</param>
        [JsonConstructor]
        public CheckListItemInfo(int index, bool isChecked)
        {
            Index = index;
            IsChecked = isChecked;
        }

        /// <summary>
        /// Checkbox Index
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// IsChecked status
        /// </summary>
        public bool IsChecked { get; set; }
    }
}
