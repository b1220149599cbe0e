/*
 * Renders two drop-down lists that edit an assignment-slot condition in place: one picks the
 * assignment slot the condition refers to, the other picks the relationship to that slot. Each
 * list reads its value from Condition and writes the user's choice straight back into it through
 * ValueChanged, so the caller's object changes without any further event. The slot list is fed
 * from AssignmentSlots and the relationship list from six fixed, localized choices. Enabled
 * switches both lists on or off together.
 */
using System.Collections.ObjectModel;
using System.Linq.Expressions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Zenlaria.Shared.Api.Models;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Conditions;

namespace Zenlaria.App.Components.WorkflowDefinitions;

public class AssignmentSlotConditionConfiguration : ComponentBase
{
    private string chooseSlotText => Lang["assignment_slot_condition_choose_slot"];
    private string chooseRelationshipText => Lang["assignment_slot_condition_choose_relationship"];

    /// <summary>
    /// Being expression-bodied, this builds a fresh array on every access, and so on every render,
    /// with names looked up in the current culture. The order here is the order shown in the list.
    /// </summary>
    private EnumValueItem<AssignmentSlotConditionRelationship>[] modes =>
    [
        new()
        {
            Name = Lang["assignment_slot_condition_assigned_to_self_title"],
            Value = AssignmentSlotConditionRelationship.AssignedToSelf,
        },
        new()
        {
            Name = Lang["assignment_slot_condition_team_supervisor_title"],
            Value = AssignmentSlotConditionRelationship.TeamSupervisor,
        },
        new()
        {
            Name = Lang["assignment_slot_condition_team_member_title"],
            Value = AssignmentSlotConditionRelationship.TeamMember,
        },
        new()
        {
            Name = Lang["assignment_slot_condition_assigned_to_other_title"],
            Value = AssignmentSlotConditionRelationship.AssignedToOther,
        },
        new()
        {
            Name = Lang["assignment_slot_condition_not_team_supervisor_title"],
            Value = AssignmentSlotConditionRelationship.NotTeamSupervisor,
        },
        new()
        {
            Name = Lang["assignment_slot_condition_not_team_member_title"],
            Value = AssignmentSlotConditionRelationship.NotTeamMember,
        },
    ];

    [Inject]
    private IStringLocalizer<Lang> Lang { get; set; } = default!;

    [Parameter]
    public ObservableCollection<DefinitionAssignmentSlot> AssignmentSlots { get; set; } = default!;

    [Parameter]
    public AssignmentSlotCondition Condition { get; set; } = default!;

    [Parameter]
    public bool Enabled { get; set; } = true;

    /// <summary>
    /// For example, 5 or more slots give a fixed 175px popup, while 4 slots or a null collection
    /// let the popup size itself to its rows.
    /// </summary>
    private string SlotSelectionHeight
    {
        get
        {
            // height is too tall when not enough rows present to fill height
            if (AssignmentSlots != null && AssignmentSlots.Count >= 5)
                return "175px";
            else
                return "auto";
        }
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TelerikDropDownList<DefinitionAssignmentSlot, Guid?>>(0);
        builder.AddComponentParameter(1, "Data", AssignmentSlots);
        builder.AddComponentParameter(2, "Enabled", Enabled);
        // TextField and ValueField name DefinitionAssignmentSlot properties as strings. Renaming
        // those properties breaks this binding at runtime, not at compile time.
        builder.AddComponentParameter(3, "TextField", "SlotName");
        builder.AddComponentParameter(4, "ValueField", "SlotGuid");
        builder.AddComponentParameter(5, "DefaultText", chooseSlotText);
        builder.AddComponentParameter(6, "Width", "200px");
        // Condition must be non-null here. A null Guid means no slot is chosen, and the list then
        // shows chooseSlotText.
        builder.AddComponentParameter(7, "Value", Condition.AssignmentSlotGuid);
        builder.AddComponentParameter(8, "ValueChanged", EventCallback.Factory.Create<Guid?>(this, value => { Condition.AssignmentSlotGuid = value; }));
        // ValueExpression tells the list which field it edits, which form validation uses to
        // attach its messages to the right field.
        builder.AddComponentParameter(9, "ValueExpression", (Expression<Func<Guid?>>)(() => Condition.AssignmentSlotGuid));
        builder.AddComponentParameter(10, "DropDownListSettings", (RenderFragment)(settings =>
        {
            settings.OpenComponent<DropDownListPopupSettings>(11);
            settings.AddComponentParameter(12, "Width", "300px");
            settings.AddComponentParameter(13, "Height", SlotSelectionHeight);
            settings.CloseComponent();
        }));
        builder.CloseComponent();

        // These raw line breaks only add whitespace between the two lists.
        builder.AddMarkupContent(14, "\r\n\r\n");

        builder.OpenComponent<TelerikDropDownList<EnumValueItem<AssignmentSlotConditionRelationship>, AssignmentSlotConditionRelationship?>>(15);
        builder.AddComponentParameter(16, "Data", modes);
        builder.AddComponentParameter(17, "Enabled", Enabled);
        builder.AddComponentParameter(18, "TextField", "Name");
        builder.AddComponentParameter(19, "ValueField", "Value");
        builder.AddComponentParameter(20, "DefaultText", chooseRelationshipText);
        builder.AddComponentParameter(21, "Width", "400px");
        // A null relationship means none is chosen, and the list then shows
        // chooseRelationshipText.
        builder.AddComponentParameter(22, "Value", Condition.Relationship);
        // This writes directly into the shared Condition object, the same way the slot list does.
        builder.AddComponentParameter(23, "ValueChanged", EventCallback.Factory.Create<AssignmentSlotConditionRelationship?>(this, value => { Condition.Relationship = value; }));
        builder.AddComponentParameter(24, "ValueExpression", (Expression<Func<AssignmentSlotConditionRelationship?>>)(() => Condition.Relationship));
        builder.AddComponentParameter(25, "DropDownListSettings", (RenderFragment)(settings =>
        {
            settings.OpenComponent<DropDownListPopupSettings>(26);
            settings.AddComponentParameter(27, "Width", "500px");
            settings.AddComponentParameter(28, "Height", "auto");
            settings.CloseComponent();
        }));
        builder.CloseComponent();
    }
}
