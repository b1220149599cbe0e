/*
 * Declares async storage of notes keyed by record id and ObjectMaster, plus read markers and a
 * per-customer query for unread notes.
 */
using Zenlaria.Database.Model;
using Zenlaria.Lms.Api.Enumeration;

namespace Zenlaria.Database.Repository
{
	public interface INotesRepository
	{
		Task<uint> Add(Notes note);
		Task<uint> AddReadNote(ReadNote note);
		Task<uint> Update(Notes note);
		Task<IEnumerable<Notes>> Get(uint recordId, ObjectMaster objectMaster);
		Task<IEnumerable<Notes>> GetUnreadNotes(uint customerId);
	}
}
