/*
 * Shows a popup window for editing one customer appointment picked from the activity queue.
 * Initialization refreshes the customer data, reads the customer and its appointments, and keeps
 * the appointment whose Id equals TopicId. The window shows a loader until both the customer and
 * the appointment are present. After that it hosts AppointmentComp in editing mode, and both the
 * window's close action and the editor's OnClose go through Close.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using System.Linq;
using System.Threading.Tasks;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Components.Appointments;
using Zenlaria.App.Components.Navigation;
using Zenlaria.Shared.Api.Models.Customer;

namespace Zenlaria.App.Components.ActivityQueue.ActivityQueueActions
{
    public class EditAppointmentAction : ComponentBase
    {
        [Inject] private ICustomerService CustomerService { get; set; }
        [Inject] private IStringLocalizer<Lang> Lang { get; set; }
        [Parameter] public uint TopicId { get; set; }
        [Parameter] public uint CustomerId { get; set; }
        [Parameter] public EventCallback OnClose { get; set; }
        [Parameter] public string DisplayToken { get; set; } = string.Empty;
        
        private bool isVisible = true;
        private CustomerModel customer;
        private CustomerAppointment appointment;
        
        protected override async Task OnInitializedAsync()
        {
            // This call reloads the customer data with forceRefresh true, while the two reads
            // below pass false.
            await CustomerService.SetCustomerData(CustomerId, includeSystemStatuses: false, forceRefresh: true);
            customer = await CustomerService.GetCustomer(forceRefresh: false);
            var appointments = await CustomerService.GetCustomerAppointments(forceRefresh: false);
            // TopicId is matched against appointment ids. When nothing matches, appointment stays
            // null and the window keeps showing the loader.
            appointment = appointments.Where(ap => ap.Id == TopicId).FirstOrDefault();

            await base.OnInitializedAsync();
        }

        /// <summary>
        /// Marks the window invisible first, so the parent is notified only after the window is
        /// already hidden.
        /// </summary>
        private async Task Close()
        {
            isVisible = false;
            await OnClose.InvokeAsync();
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TelerikWindow>(0);
            builder.AddComponentParameter(1, "Width", "42rem");
            builder.AddComponentParameter(2, "Height", "55rem");
            builder.AddComponentParameter(3, "Visible", isVisible);
            builder.AddComponentParameter(4, "VisibleChanged", EventCallback.Factory.Create<bool>(this, (bool value) => { isVisible = value; }));
            builder.AddAttribute(5, "WindowTitle", (RenderFragment)(title =>
            {
                // Null-conditional access lets the title render before the customer is loaded,
                // with the name parts left empty.
                title.AddContent(6, $"{Lang[DisplayToken]} {customer?.FirstName} {customer?.LastName}");
            }));
            builder.AddAttribute(7, "WindowActions", (RenderFragment)(actions =>
            {
                actions.OpenComponent<WindowAction>(8);
                actions.AddComponentParameter(9, "Name", "Close");
                actions.AddComponentParameter(10, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Close));
                actions.CloseComponent();
            }));
            builder.AddAttribute(11, "WindowContent", (RenderFragment)(content =>
            {
                // Both values are set only during initialization, so until it completes this
                // branch renders the loader.
                if (customer is null || appointment is null)
                {
                    content.OpenComponent<ZenlariaLoader>(12);
                    content.CloseComponent();
                    return;
                }

                content.OpenComponent<AppointmentComp>(13);
                content.AddComponentParameter(14, "CustomerAppointment", appointment);
                content.AddComponentParameter(15, "CustomerId", CustomerId);
                content.AddComponentParameter(16, "OnClose", EventCallback.Factory.Create(this, Close));
                content.AddComponentParameter(17, "ActiveTab", 0);
                content.AddComponentParameter(18, "RequireCommitmentAmount", true);
                content.AddComponentParameter(19, "IsEditing", true);
                content.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
