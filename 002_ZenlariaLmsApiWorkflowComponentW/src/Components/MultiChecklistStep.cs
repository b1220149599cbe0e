using Zenlaria.Lms.Api.Enumeration.Workflow;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;

/// <summary>
/// Single checkbox step item Model
/// </summary>
[WorkflowConfigurationAttribute("Multi Check List Item",
                                "A step including multiple checkboxes indicating if a user has completed the provided tasks.")]
public class MultiCheckboxStepItem
{
    /// <summary>
    /// DescriptionField
    /// </summary>
    [ConfigurableProperty("Description", ConfigurablePropertyDisplayType.TextArea)]
    public List<MultiLingualValue> CheckListItemText { get; set; } = new();

    /// <summary>
    /// Is Checked boolean
    /// </summary>
    public bool IsChecked { get; set; }
}

/// <summary>
/// Multi Checklist step
/// </summary>
[WorkflowConfigurationAttribute("workflow_definition_component_step_multi_checklist",
                                "A step including multiple checkboxes indicating if a user has completed the provided tasks.")]
[Serializable]
public class MultiChecklistStep : WorkflowStep
{
    /// <summary>
    /// A list containing the checkbox list items
    /// </summary>
    public List<MultiCheckboxStepItem> CheckboxStepItems { get; set; } = new();

    /// <summary>
    /// Adds an "Enable Check All" check box to the step.  When this is checked, it will select all of
    /// the other checkboxes, and the user won't be able to clear the selections.
    /// </summary>
    public bool IncludeCheckAllOption { get; set; }

    /// <summary>Indicates how the completion status of the step will be determined.</summary>
    public MultiChecklistCompletionCriteria CompletionCriteria { get; set; }

    /// <summary>
    /// Step Description
    /// </summary>
    [ConfigurableProperty("StepDescription", ConfigurablePropertyDisplayType.TextArea)]
    public List<MultiLingualValue> Description { get; set; } = new();

    /// <summary>
    /// Process the change of a single checkbox
    /// </summary>
    /// <param name="newValue">new value for the checkbox</param>
    /// <param name="checkboxName">Checkbox name.</param>
    public void UpdateChecklistItem(bool newValue, string checkboxName)
    {
        // Find the checklist item from the checkbox name and update it.
        foreach (var checkboxItem in CheckboxStepItems)
        {
            // An item matches when any of its language values equals the name. Only the first
            // match changes, and an unknown name changes no item.
            if (checkboxItem.CheckListItemText.FirstOrDefault(t => t.Value == checkboxName) != null)
            {
                checkboxItem.IsChecked = newValue;
                break;
            }
        }

        // Determine if this completes the step.
        if (CompletionCriteria == MultiChecklistCompletionCriteria.AllChecked)
        {
            // Complete if the user has clicked each item.
            StepComplete = !CheckboxStepItems.Any(i => !i.IsChecked);
        }
        else if (CompletionCriteria == MultiChecklistCompletionCriteria.SingleChecked)
        {
            // Complete if the user has clicked any item.
            StepComplete = CheckboxStepItems.Any(i => i.IsChecked);
        }

        UpdateStep();
    }

    /// <summary>
    /// Process the change of a single checkbox
    /// </summary>
    /// <param name="newValue">new value for the checkbox</param>
    /// <param name="item">Checkbox item.</param>
    public void UpdateChecklistItem(bool newValue, MultiCheckboxStepItem item)
    {
        // The item is expected to be one of CheckboxStepItems; a foreign item would change but
        // would not count toward completion.
        item.IsChecked = newValue;

        // Determine if this completes the step.
        if (CompletionCriteria == MultiChecklistCompletionCriteria.AllChecked)
        {
            // Complete if the user has clicked each item.
            StepComplete = !CheckboxStepItems.Any(i => !i.IsChecked);
        }
        else if (CompletionCriteria == MultiChecklistCompletionCriteria.SingleChecked)
        {
            // Complete if the user has clicked any item.
            StepComplete = CheckboxStepItems.Any(i => i.IsChecked);
        }

        UpdateStep();
    }

    /// <summary>
    /// Check all the items and mark the component complete.
    /// </summary>
    public void CheckAllItems()
    {
        foreach (var item in CheckboxStepItems)
        {
            item.IsChecked = true;
        }

        // This marks the step complete whatever the completion criteria are.
        StepComplete = true;
        UpdateStep();
    }
}
