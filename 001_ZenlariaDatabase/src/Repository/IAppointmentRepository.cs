/*
 * Declares create, read, update and delete of appointments. Writes take the acting user id, and
 * Update also receives the old Schedule alongside the appointment.
 */
using System.Collections.Generic;
using Zenlaria.Database.Model;

namespace Zenlaria.Database.Repository
{
    public interface IAppointmentRepository
    {
        Appointment Create(uint companyId, uint userId, Appointment appointment);

        uint Delete(uint companyId, uint userId, Appointment appointment);

        Appointment Get(uint companyId, uint userId, uint appointmentId);

        List<Appointment> GetAllFromSchedule(uint companyId, uint scheduleId);

        Appointment Update(uint companyId, uint userId, Appointment appointment, Schedule oldSchedule);
    }
}
