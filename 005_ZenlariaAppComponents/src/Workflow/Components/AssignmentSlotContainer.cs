/*
 * Renders the assignments panel: a header, then a flex row with one AssignmentSlotItem for each
 * entry in AssignmentSlots, each given its slot and the same WorkflowId. The container keeps no
 * state beyond its parameters, and each item handles its own assignment changes.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Enumeration;
using Zenlaria.Shared.Workflow.Models;
using Zenlaria.App.Components.Component;

namespace Zenlaria.App.Components.Workflow.Components
{
    public class AssignmentSlotContainer : ComponentBase
    {
        private string title => Lang["assignment_title"];

        #region Injected

        [Inject]
        private IStringLocalizer<Lang> Lang { get; set; }


        #endregion

        #region UIParameters

        [Parameter]
        public uint WorkflowId { get; set; }

        [Parameter]
        public WorkflowAssignmentSlot[] AssignmentSlots { get; set; }

        #endregion

        #region LifecycleHandlers

        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            __builder.OpenElement(0, "div");
            __builder.AddAttribute(1, "class", "component");
            __builder.OpenComponent<ComponentHeader>(2);
            __builder.AddComponentParameter(3, "HeaderType", HeaderType.Component);
            __builder.AddAttribute(4, "ChildContent", (RenderFragment)((__builder2) =>
            {
                __builder2.AddMarkupContent(5, "\r\n        Assignments\r\n    ");
            }));
            __builder.CloseComponent();
            __builder.AddMarkupContent(6, "\r\n\r\n    ");
            __builder.OpenElement(7, "div");
            __builder.AddAttribute(8, "class", "p-1 d-flex");
            // AssignmentSlots is enumerated directly, so it must be set before rendering; a null
            // array throws here. An empty array renders only the header and an empty row.
            foreach (WorkflowAssignmentSlot assignmentSlot in AssignmentSlots)
            {
                // The same sequence numbers are reused on every pass of the loop. With no key, the
                // renderer matches items to slots by their position when the array changes.
                __builder.OpenElement(9, "div");
                __builder.AddAttribute(10, "class", "p-2");
                __builder.OpenComponent<AssignmentSlotItem>(11);
                __builder.AddComponentParameter(12, "AssignmentSlot", assignmentSlot);
                __builder.AddComponentParameter(13, "WorkflowId", WorkflowId);
                __builder.CloseComponent();
                __builder.CloseElement();
            }
            __builder.CloseElement();
            __builder.CloseElement();
        }

        #endregion

    }
}
