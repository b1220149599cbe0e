/*
 * Declares adding a note and listing the notes for a record, where the record is identified by its
 * id together with its ObjectMaster type.
 */
using Zenlaria.App.Components.Models;
using Zenlaria.Lms.Api.Enumeration;

namespace Zenlaria.App.Components.Providers
{
    public interface INoteProvider
    {
        Task<Models.Note> AddNote(Models.Note note, CancellationToken cancellation = default);
        Task<IEnumerable<Models.Note>> GetNotes(uint recordId, ObjectMaster objectMaster, CancellationToken cancellation = default);
    }
}
