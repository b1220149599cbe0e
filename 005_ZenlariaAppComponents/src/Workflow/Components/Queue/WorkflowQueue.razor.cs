/*
 * Hosts the workflow queue inside ComponentBaseLayout: an optional filter bar, the queue list, and
 * a window for adding an appointment. The filter writes the chosen options back into FilterDetails
 * through ValueChanged, and the list receives that same object together with the user id and a
 * navigator kept for the life of the component. When the list raises OnOpenAppointmentClicked, the
 * chosen item is stored and the window is shown. The window is hidden again by the appointment
 * form's OnClose or by the window's own Close action.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using System.Collections.Generic;
using Telerik.Blazor.Components;
using Zenlaria.Lms.Api.Enumeration.Customer;
using Zenlaria.Shared.Workflow.Models;
using Microsoft.Extensions.Localization;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Appointments;
using Zenlaria.App.Components.Workflow.Components.Queue.Filters;

namespace Zenlaria.App.Components.Workflow.Components.Queue
{
    public class WorkflowQueue : ComponentBase
    {
        /// <summary>
        /// Created once per component instance, so the list receives the same navigator on every
        /// render.
        /// </summary>
        private WorkflowNavigator workflowNavigator = new WorkflowNavigator();

        [Parameter]
        public WorkflowQueueFilterOptions FilterDetails { get; set; } = new WorkflowQueueFilterOptions();

        [Parameter]
        public bool ShowFilters { get; set; }

        [Parameter]
        public uint UserId { get; set; }

        [Inject]
        private IStringLocalizer<Lang> Lang { get; set; }

        private bool showAppointment = false;
        /// <summary>
        /// Stays null until OpenCreateAppointment runs, while the window's title and content read
        /// its members; those fragments therefore depend on an item having been chosen first.
        /// </summary>
        private WorkflowQueueItem? selectedQueueItem;

        /// <summary>
        /// Runs through an EventCallback created with this component as receiver, so a re-render
        /// follows and the window opens already holding the stored item.
        /// </summary>
        private void OpenCreateAppointment(WorkflowQueueItem queueItem) {
            this.selectedQueueItem = queueItem;
            this.showAppointment = true;
        }

        /// <summary>
        /// Passed to the appointment form as OnClose; the callback's re-render then passes Visible
        /// as false to the window.
        /// </summary>
        private void CloseAppointment() {
            this.showAppointment = false;
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder) {
            builder.OpenComponent<LayoutView>(0);
            builder.AddComponentParameter(1, "Layout", typeof(ComponentBaseLayout));
            builder.AddComponentParameter(2, "ChildContent", (RenderFragment)(content => {
                if (ShowFilters) {
                    content.OpenComponent<WorkflowQueueFilter>(3);
                    content.AddComponentParameter(4, "Value", FilterDetails);
                    // Replaces FilterDetails with the filter's new options; the callback
                    // re-renders this component, so the list below receives the updated options.
                    content.AddComponentParameter(5, "ValueChanged", EventCallback.Factory.Create<WorkflowQueueFilterOptions>(this, value => FilterDetails = value));
                    content.CloseComponent();
                }
                content.OpenComponent<WorkflowQueueList>(6);
                content.AddComponentParameter(7, "UserId", UserId);
                content.AddComponentParameter(8, "FilterDetails", FilterDetails);
                content.AddComponentParameter(9, "WorkflowNavigator", workflowNavigator);
                // Binding this method hands the clicked queue item straight to
                // OpenCreateAppointment.
                content.AddComponentParameter(10, "OnOpenAppointmentClicked", EventCallback.Factory.Create<WorkflowQueueItem>(this, OpenCreateAppointment));
                content.CloseComponent();
            }));
            builder.CloseComponent();

            builder.OpenComponent<TelerikWindow>(11);
            builder.AddComponentParameter(12, "Width", "42rem");
            builder.AddComponentParameter(13, "Height", "55rem");
            builder.AddComponentParameter(14, "Visible", showAppointment);
            // Keeps showAppointment in step when the window closes itself, for example through the
            // Close action, so the next render does not reopen it.
            builder.AddComponentParameter(15, "VisibleChanged", EventCallback.Factory.Create<bool>(this, value => showAppointment = value));
            builder.AddComponentParameter(16, "WindowTitle", (RenderFragment)(title => {
                // The title is the localized header text followed by a space and the customer's
                // name.
                title.AddContent(17, $"{Lang["appointment_add_header"]} {selectedQueueItem.CustomerName}");
            }));
            builder.AddComponentParameter(18, "WindowActions", (RenderFragment)(actions => {
                actions.OpenComponent<WindowAction>(19);
                // "Close" names Telerik's built-in close action, which hides the window and raises
                // VisibleChanged.
                actions.AddComponentParameter(20, "Name", "Close");
                actions.CloseComponent();
            }));
            builder.AddComponentParameter(21, "WindowContent", (RenderFragment)(windowContent => {
                windowContent.OpenComponent<AppointmentComp>(22);
                windowContent.AddComponentParameter(23, "CustomerId", selectedQueueItem.CustomerId);
                windowContent.AddComponentParameter(24, "IsEditing", false);
                windowContent.AddComponentParameter(25, "OnClose", EventCallback.Factory.Create(this, CloseAppointment));
                windowContent.AddComponentParameter(26, "WorkflowId", (uint?)selectedQueueItem.WorkflowId);
                windowContent.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
