/*
 * Renders a footer div holding one AssignmentSlotItem per entry in AssignmentSlots, and gives each
 * item its slot and the shared WorkflowId; an empty array renders nothing at all.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using System.Collections.Generic;
using System.Linq;
using TimeZoneConverter;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.App.Components.Workflow.Components.Queue {
    public class AssignmentSlotFooter : ComponentBase {
        [Parameter]
        public uint WorkflowId { get; set; }

        [Parameter]
        public WorkflowAssignmentSlot[] AssignmentSlots { get; set; } 

        protected override void BuildRenderTree(RenderTreeBuilder builder) {
            // AssignmentSlots must be supplied, because Any on a null array throws
            // ArgumentNullException.
            if (AssignmentSlots.Any()) {
                builder.OpenElement(0, "div");
                builder.AddAttribute(1, "class", "assignment-slot-footer");
                foreach (WorkflowAssignmentSlot slot in AssignmentSlots) {
                    // Each pass of the loop reuses the same sequence numbers, as Blazor expects,
                    // and items are matched by position since no key is set.
                    builder.OpenComponent<AssignmentSlotItem>(2);
                    builder.AddComponentParameter(3, "AssignmentSlot", slot);
                    builder.AddComponentParameter(4, "WorkflowId", WorkflowId);
                    builder.CloseComponent();
                }
                builder.CloseElement();
            }
        }
    }
}
