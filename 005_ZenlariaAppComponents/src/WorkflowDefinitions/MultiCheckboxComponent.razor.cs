using System;
using System.Collections.Generic;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;
using Zenlaria.Lms.Api.Enumeration.Workflow;
using Telerik.Blazor.Components;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.Extensions.Localization;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.App.Components.WorkflowDefinitions
{
    /// <summary>
    /// The multi checkbox component's backend.
    /// </summary>
    public partial class MultiCheckboxComponent
    {
        /// <summary>
        /// Gets or sets the localizer.
        /// </summary>
        [Inject]
        public IStringLocalizer<Lang> ZenlariaLocalizer { get; set; }

        /// <summary>
        /// Gets or sets a value indicating if the component is enabled.
        /// </summary>
        [Parameter]
        public bool Enabled { get; set; } = true;

        /// <summary>
        /// Gets or sets the language editing class.
        /// </summary>
        [Parameter]
        public string LanguageEditingClass { get; set; } = String.Empty;

        /// <summary>
        /// Gets or sets a value indicating whether the add button is visible.
        /// </summary>
        private bool addVisible = true;

        /// <summary>
        /// Runs on initialization.
        /// </summary>
        protected override void OnInitialized()
        {
            // Loop through each checklist completion method and add them to the list to be used in the dropdown
            foreach (MultiChecklistCompletionCriteria checklistMethod in Enum.GetValues(typeof(MultiChecklistCompletionCriteria)))
            {
                // Every enum value gets one entry, keyed by the value, so the radio group offers
                // each completion rule once with its localized description as the label.
                CompletionMethods.Add(new KeyValuePair<MultiChecklistCompletionCriteria, string>(checklistMethod, ZenlariaLocalizer[checklistMethod.GetDescription()]));
            }

        }

        /// <summary>
        /// The list of completion methods.
        /// </summary>
        public IDictionary<MultiChecklistCompletionCriteria, string> CompletionMethods { get; set; } = new Dictionary<MultiChecklistCompletionCriteria, string>();

        /// <summary>
        /// The parent workflow definition component.
        /// </summary>
        [CascadingParameter]
        public WorkflowDefinition Parent { get; set; }

        /// <summary>
        /// The multi checklist step.
        /// </summary>
        [Parameter]
        public MultiChecklistStep Component { get; set; }

        /// <summary>
        /// The CheckboxItemsGrid component.
        /// </summary>
        public TelerikTreeList<MultiCheckboxStepItem> CheckboxItemsTreeRef { get; set; }

        /// <summary>
        /// The current checkbox item being worked on.
        /// </summary>
        public MultiCheckboxStepItem CurrentItem { get; set; }

        /// <summary>
        /// The selected language of the component.
        /// </summary>
        [Parameter]
        public string SelectedLanguage { get; set; }

        /// <summary>
        /// The array of languages available.
        /// </summary>
        [Parameter]
        public string[] Languages { get; set; }

        /// <summary>
        /// Gets or sets the save button visibility.
        /// </summary>
        private bool saveVisible = false;

        private void CheckboxItemChanged(TreeListRowClickEventArgs item)
        {
            // Clicking a row puts that stored item in the editor, so edits to its text change the
            // list entry directly and no save button is needed.
            CurrentItem = item.Item as MultiCheckboxStepItem;

            addVisible = true;
            saveVisible = false;
        }

        private void DeleteChecklistItem(TreeListCommandEventArgs args)
        {
            MultiCheckboxStepItem checkboxItem = args.Item as MultiCheckboxStepItem;
            if (checkboxItem != null)
            {
                // Removal matches by reference or the item's equality, and the tree list is
                // rebound so the grid shows the change.
                Component.CheckboxStepItems.Remove(checkboxItem);
                CheckboxItemsTreeRef.Rebind();
            }
        }

        /// <summary>
        /// The on click add checklist item button.
        /// </summary>
        /// <param name="args">The mouse event arguments.</param>
        private void AddChecklistItem(Microsoft.AspNetCore.Components.Web.MouseEventArgs args)
        {
            try
            {
                // The add button stays hidden until the item is saved or another row is clicked,
                // so only one unsaved item is edited at a time.
                addVisible = false;

                MultiCheckboxStepItem newItem = new MultiCheckboxStepItem()
                {
                    IsChecked = false,
                    CheckListItemText = new List<MultiLingualValue>()
                };

                // One empty entry per language, in the order of Languages, so every language has a
                // value to bind to before anything is typed.
                foreach (string lang in Languages)
                {
                    newItem.CheckListItemText.Add(new MultiLingualValue()
                    {
                        CultureName = lang,
                        Value = string.Empty
                    });
                }

                // Setting CurrentItem makes the markup render one text box per language for this
                // item; only the selected language is shown, the others get the hide class.
                CurrentItem = newItem;

                // The parent is told not to submit while an unsaved item is open; this is skipped
                // when no parent is cascaded.
                Parent?.PreventSubmit();

                // Lets us know we need to save.
                saveVisible = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// On value change of the checkbox text box.
        /// </summary>
        /// <param name="input">The value changed.</param>
        private void CheckboxTextValueChanged(object input)
        {
            // add new item
            Component.CheckboxStepItems.Add(CurrentItem);
            // The tree list does not see changes to the bound collection by itself, so it is
            // rebound after the add.
            CheckboxItemsTreeRef.Rebind();

            saveVisible = false;
            addVisible = true;
        }

    }
}
