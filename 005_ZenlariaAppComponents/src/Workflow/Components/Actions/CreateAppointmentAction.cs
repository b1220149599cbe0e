/*
 * Shows a Telerik window that wraps the appointment editor for the customer of the current
 * workflow. On initialization it loads the current customer's name for the title and copies the
 * customer and workflow ids from the workflow's instance properties. The render tree passes those
 * ids to AppointmentComp. Both the window's close action and the editor's own close callback go
 * through OnCloseCreateAppointment, which only raises OnClose, so the parent decides how the
 * action is dismissed.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.Appointments;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.App.Components.Workflow.Components.Actions
{
    public class CreateAppointmentAction : ComponentBase, IWorkflowActionComponent
    {
        /// <summary>
        /// Starts true so the window is open on first render; the window's VisibleChanged callback
        /// writes it back, giving two-way binding.
        /// </summary>
        bool isVisible = true;
        string customerName = string.Empty;
        /// <summary>
        /// Both ids stay 0 when Workflow or its instance properties are null, because LoadData is
        /// then skipped.
        /// </summary>
        uint customerId;
        uint workflowId;

        [Parameter]
        public IWorkflow Workflow { get; set; }

        [Parameter]
        public EventCallback OnClose { get; set; }

        [Inject]
        private IStringLocalizer<Lang> Lang { get; set; }

        [Inject]
        ICustomerService CustomerService { get; set; }

        protected override async Task OnInitializedAsync()
        {
            // Without instance properties there are no ids to pass, so loading is skipped and the
            // editor is rendered with customer id 0 and workflow id 0.
            if (Workflow == null || Workflow.InstanceProperties == null)
            {
                return;
            }

            await LoadData();

            isVisible = true;

            await base.OnInitializedAsync();
        }

        private async Task LoadData()
        {
            var customer = await CustomerService.GetCustomer(false);
            // The customer comes from CustomerService rather than from the workflow and is used
            // only for the title: first and last name joined by one space.
            customerName = customer.FirstName + " " + customer.LastName;

            if (Workflow?.InstanceProperties != null)
            {
                customerId = Workflow.InstanceProperties.CustomerId;
                // A null WorkflowId becomes 0 here; the render tree casts it back to uint?, so the
                // editor receives 0 rather than null.
                workflowId = Workflow.InstanceProperties.WorkflowId.GetValueOrDefault();
            }
        }

        private async Task OnCloseCreateAppointment()
        {
            await OnClose.InvokeAsync();
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TelerikWindow>(0);
            builder.AddAttribute(1, "Width", "42rem");
            builder.AddAttribute(2, "Height", "55rem");
            builder.AddAttribute(3, "Visible", isVisible);
            // Writing the new value back keeps isVisible in step when the window changes its own
            // visibility, so the next render does not reopen it.
            builder.AddAttribute(4, "VisibleChanged", EventCallback.Factory.Create<bool>(this, (bool value) => { isVisible = value; }));
            builder.AddAttribute(5, "WindowTitle", (RenderFragment)(titleBuilder =>
            {
                titleBuilder.AddContent(6, $"{Lang["appointment_add_header"]} {customerName}");
            }));
            builder.AddAttribute(7, "WindowActions", (RenderFragment)(actionsBuilder =>
            {
                actionsBuilder.OpenComponent<WindowAction>(8);
                actionsBuilder.AddAttribute(9, "Name", "Close");
                actionsBuilder.AddAttribute(10, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, OnCloseCreateAppointment));
                actionsBuilder.CloseComponent();
            }));
            builder.AddAttribute(11, "WindowContent", (RenderFragment)(contentBuilder =>
            {
                contentBuilder.OpenComponent<AppointmentComp>(12);
                contentBuilder.AddAttribute(13, "WorkflowId", (uint?)workflowId);
                contentBuilder.AddAttribute(14, "CustomerId", customerId);
                contentBuilder.AddAttribute(15, "IsEditing", false);
                // The non-generic callback carries no arguments and is routed to the same handler
                // as the title-bar close action.
                contentBuilder.AddAttribute(16, "OnClose", EventCallback.Factory.Create(this, OnCloseCreateAppointment));
                contentBuilder.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
