/*
 * Wraps the appointment endpoints of the session's API and sends the session API key and bearer
 * token on each request. Create and Update send the appointment as JSON and return the server's
 * copy, and Delete posts it to a separate route. The schedule lookup turns a schedule's properties
 * into query parameters.
 */
using Flurl;
using Flurl.Http;
using System;
using System.Collections.Generic;
using System.Net.Http.Json;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Zenlaria.App.Components.Models;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Lms.Core;
using Zenlaria.Shared.Api.Models.Customer;

namespace Zenlaria.App.Lms.Providers
{
    public class AppointmentProvider : IAppointmentProvider
    {
        private readonly SessionContext sessionContext;

        public AppointmentProvider(SessionContext sessionContext)
        {
            this.sessionContext = sessionContext ?? throw new ArgumentNullException(nameof(sessionContext));
        }
        public async Task<Appointment> Create(Appointment appointment, CancellationToken cancellation)
        {
            return await sessionContext.RelatedProducts.ApiUrl
                .WithHeader("x-api-key", sessionContext.ApiKey)
                .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                .AppendPathSegment($"api/appointment")
                .PostJsonAsync(appointment, cancellation)
                .ReceiveJson<Appointment>();
        }

        /// <summary>
        /// Removal is a POST of the full appointment to the Delete route, not an HTTP DELETE, and
        /// nothing is read from the response.
        /// </summary>
        public async Task Delete(Appointment appointment, CancellationToken cancellation)
        {
            await sessionContext.RelatedProducts.ApiUrl
                .WithHeader("x-api-key", sessionContext.ApiKey)
                .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                .AppendPathSegment($"/api/appointment/Delete")
                .PostJsonAsync(appointment);
        }

        /// <summary>
        /// Uses PUT on the same route that Create posts to, so the HTTP verb alone decides between
        /// creating and updating.
        /// </summary>
        public async Task<Appointment> Update(Appointment appointment, CancellationToken cancellation)
        {
            return await sessionContext.RelatedProducts.ApiUrl
                .WithHeader("x-api-key", sessionContext.ApiKey)
                .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                .AppendPathSegment($"api/appointment")
                .PutJsonAsync(appointment, cancellation)
                .ReceiveJson<Appointment>();
        }

        public async Task<List<DateOnly>> GetScheduledAppointmentDates(CustomerAppointment appointment, CancellationToken cancellation)
        {
            // Without a schedule there is nothing to expand, so an empty list is returned and no
            // request is made.
            if(appointment.AppointmentSchedule == null)
            {
                return new List<DateOnly>();
            }
            Schedule schedule = appointment.AppointmentSchedule;
            // Each non-null public property of the schedule becomes a query parameter, and null
            // ones are left off the URL by NullValueHandling.Ignore. The response is read as a
            // JSON list of dates.
            return await sessionContext.RelatedProducts.ApiUrl
                .WithHeader("x-api-key", sessionContext.ApiKey)
                .WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken)
                .AppendPathSegment($"api/appointment/ScheduledAppointmentDates")
                .SetQueryParams(schedule, NullValueHandling.Ignore)
                .GetJsonAsync<List<DateOnly>>();
        }
    }
}
