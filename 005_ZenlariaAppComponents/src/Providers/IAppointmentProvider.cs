using Zenlaria.App.Components.Models;
using Zenlaria.Shared.Api.Models.Customer;

namespace Zenlaria.App.Components.Providers;

/// <summary>
/// Interface for managing appointments.
/// </summary>
public interface IAppointmentProvider
{
    /// <summary>
    /// Creates a new appointment with the provided details.
    /// </summary>
    /// <param name="appointment">The appointment to be created.</param>
    /// <param name="cancellation">Cancellation token.</param>
    /// <returns>The created appointment.</returns>
    Task<Appointment> Create(Appointment appointment, CancellationToken cancellation = default);

    /// <summary>
    /// Deletes the specified appointment.
    /// </summary>
    /// <param name="appointment">The appointment to be deleted.</param>
    /// <param name="cancellation">Cancellation token.</param>
    /// <returns>Task representing the asynchronous operation.</returns>
    Task Delete(Appointment appointment, CancellationToken cancellation = default);

    /// <summary>
    /// Updates the details of the specified appointment.
    /// </summary>
    /// <param name="appointment">The appointment to be updated.</param>
    /// <param name="cancellation">Cancellation token.</param>
    /// <returns>The updated appointment.</returns>
    Task<Appointment> Update(Appointment appointment, CancellationToken cancellation = default);

    /// <summary>
    /// Retrieves the available appointment slots for the specified appointment slot.
    /// </summary>
    /// <param name="appointment">The appointment slot used for determining available appointments.</param>
    /// <param name="cancellation">Cancellation token.</param>
    /// <returns>A list of available appointment dates.</returns>
    Task<List<DateOnly>> GetScheduledAppointmentDates(CustomerAppointment appointment, CancellationToken cancellation = default);
}
