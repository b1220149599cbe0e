/*
 * A Blazor component that lists a customer's past appointments. On init it loads the user, the
 * customer, the customer's history sorted newest first, and the recent appointments. Opening an
 * appointment reloads all of this before passing the appointment to the parent's callback.
 * Toggling an appointment's schedule fetches that appointment's other scheduled dates, and
 * CalculateDateForDisplay gives each of those dates a local time of day.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.Shared.Api.Models.Customer;
using Zenlaria.Shared.Api.Models.User;
using Zenlaria.Shared.Workflow.Models;
using Microsoft.AspNetCore.Components.Web;
using Zenlaria.App.Components.Providers;

namespace Zenlaria.App.Components.Customer.Appointment
{
    public partial class CustApptHistoryComp : ComponentBase
    {
        [Inject] private IStringLocalizer<Lang> Lang { get; set; } = default!;
        [Inject] private ICustomerService CustomerService { get; set; } = default!;
        [Inject] private IUserService UserService { get; set; } = default!;
        [Inject] private IAppointmentProvider AppointmentProvider { get; set; } = default!;
    
        /// <summary>
        /// LoadData overwrites this and the next two parameters with freshly fetched values, so
        /// values supplied by the parent are replaced once loading ends.
        /// </summary>
        [Parameter] public List<CustomerAppointment> RecentAppointments { get; set; }
        [Parameter] public User User { get; set; }
        [Parameter] public CustomerModel Customer { get; set; }
        [Parameter] public bool HistoryVisible { get; set; }
        [Parameter] public EventCallback<CustomerAppointment> OnEditAppointment { get; set; }
        public List<CustomerAppointment> Appointments { get; set; } = new();

        /// <summary>
        /// Holds the appointment whose schedule was last loaded, so that a repeat toggle on the
        /// same appointment can skip refetching.
        /// </summary>
        private CustomerAppointment shownAppointment = new CustomerAppointment();
        private List<DateOnly> appointmentDates = new List<DateOnly>();
        private int schedulePage = 1;
        private bool showSchedule = false;
        private bool ready = false;


        protected override async Task OnInitializedAsync()
        {
            await LoadData();
            // Set only after LoadData finishes, so the markup can wait before using the loaded
            // data.
            ready = true;
            await base.OnInitializedAsync();
        }
        private async Task LoadData()
        {
            User = await UserService.GetUser();
            Customer = await CustomerService.GetCustomer();
            var appointments = await CustomerService.GetCustomerAppointmentsHistory(Customer.Id);
            Appointments = appointments
                .OrderByDescending(appt => appt.ApptDate)
                .ToList();

            RecentAppointments = await CustomerService.GetRecentCustomerAppointments();
        }
        private async Task OpenAppointment(CustomerAppointment appointment)
        {
            // Reloads before raising the callback, so the lists are current when the parent starts
            // editing.
            await LoadData();
            await OnEditAppointment.InvokeAsync(appointment);
        }

        private async Task ToggleShowAppointmentSchedule(CustomerAppointment appointment)
        {
            // Every toggle starts the schedule view on its first page.
            schedulePage = 1;

            // For the same appointment, this only flips visibility and keeps the dates already
            // fetched.
            if (shownAppointment == appointment)
            {
                showSchedule = !showSchedule;
                return;
            }

            shownAppointment = appointment;
            var dates = await AppointmentProvider.GetScheduledAppointmentDates(appointment);
            appointmentDates = dates
                .Where(date => date != DateOnly.FromDateTime(appointment.LocalApptDate.Value))
                .ToList();
            showSchedule = true;
        }

        private DateTime CalculateDateForDisplay(DateOnly date, CustomerAppointment appt)
        {
            var startDate = appt.AppointmentSchedule.StartDate.Value;
            var time = TimeOnly.FromDateTime(appt.ApptDate.Value);
            // Treats ApptDate's time of day as UTC on the schedule's start date and converts it to
            // the appointment's zone. For example, 14:00 UTC in a zone at UTC−5 on that day gives
            // 09:00.
            var timeLocal = TimeZoneInfo.ConvertTimeFromUtc(new DateTime(startDate.Year, startDate.Month, startDate.Day, time.Hour, time.Minute, time.Second), TimeZoneConverter.TZConvert.GetTimeZoneInfo(appt.TimeZoneId));
            var timeLocalOnly = TimeOnly.FromDateTime(timeLocal);
            // Every displayed date reuses the local time from the start date's conversion, so that
            // offset applies even to dates with a different offset.
            return new DateTime(date.Year, date.Month, date.Day, timeLocalOnly.Hour, timeLocalOnly.Minute, timeLocalOnly.Second);

        }
    }
}
