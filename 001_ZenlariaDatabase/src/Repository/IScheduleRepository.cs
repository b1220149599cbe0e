/*
 * Declares create, update, delete and read-by-appointment-id for schedules. Delete returns a uint.
 */
using Zenlaria.Database.Model;

namespace Zenlaria.Database.Repository
{
	public interface IScheduleRepository
	{
		Schedule GetByAppointmentId(uint companyId, uint appointmentId);
		Schedule Update(Schedule schedule);
		Schedule Create(Schedule schedule);
		uint Delete(Schedule schedule);
	}
}
