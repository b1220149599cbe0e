using System.Collections.Generic;
using Microsoft.AspNetCore.Components;
using Zenlaria.App.Components.Enumeration;
using Telerik.Blazor.Components;
using Microsoft.AspNetCore.Components.Web;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.App.Components.Component
{
    /// <summary>
    /// A reusable header bar for use at the top of a component to provide standardized close, history and collapse buttons.
    /// </summary>
    public partial class ComponentHeader : ComponentBase, IToggleableComponent
    {
        /// <summary>
        /// Determines the rendering of the header. <br/><br/>
        /// <b>Component:</b> Renders a single header.<br/>
        /// <b>Container:</b> Renders 2 headers nested, to cover for situations in which a component is nested inside a collapsible container.
        /// </summary>
        [Parameter] public HeaderType HeaderType { get; set; }

        /// <summary>
        /// Determines whether the component/container can be collapsed and expanded again.
        /// </summary>
        [Parameter] public bool Collapsible { get; set; }

        /// <summary>
        /// Determines whether the component/container can be closed.
        /// </summary>
        [Parameter] public bool Closeable { get; set; }

        /// <summary>
        /// Determines the content of the child header.
        /// </summary>
        [Parameter] public RenderFragment? ChildContent { get; set; }

        /// <summary>
        /// A collection of actions which will be available as buttons in the header, from left to right.
        /// </summary>
        [Parameter] public List<ComponentHeaderAction> Actions { get; set; } = new();

        /// <summary>
        /// Event fired on toggling of the component when it is collapsible. Returns a boolean parameter
        /// specifying whether the component is going to be collapsed (True) or expanded (False).
        /// </summary>
        [Parameter] public EventCallback<bool> OnToggleCollapse { get; set; }

        /// <summary>
        /// Event fired on closing of the component when it is closeable.
        /// </summary>
        [Parameter] public EventCallback OnClose { get; set; }

        /// <summary>
        /// Value specifying whether the component is visually enabled.
        /// </summary>
        [Parameter] public bool Enabled { get; set; } = true;

        /// <summary>
        /// Value determining whether the component is collapsed.
        /// </summary>
        [Parameter] public bool IsCollapsed { get; set; }

        /// <summary>
        /// Only the collapse buttons call this, and those buttons are rendered only when
        /// Collapsible is set. The chevron icon follows IsCollapsed, showing down when collapsed
        /// and up when expanded.
        /// </summary>
        private void ToggleCollapse()
        {
            Console.WriteLine("Triggering collapsed event.");
            // The component flips its own copy of the parameter. A later parent render that passes
            // a different IsCollapsed value will overwrite this state.
            IsCollapsed = !IsCollapsed;
            // The value passed is the state after the flip, so true means the header has just been
            // collapsed. The returned task is not awaited, so the parent's handler may still be
            // running when this method returns.
            OnToggleCollapse.InvokeAsync(IsCollapsed);
        }
    }
}
