/*
 * Backs a form that adds a note to a record. `Note` is the draft that the form edits. `OnAddNote`
 * stamps the draft with `RecordId` and `ObjectMaster`, saves it through the provider and replaces
 * the draft with the note that comes back. When that note has an Id above zero, the parent is
 * notified and the form starts a new, empty draft.
 */
using Microsoft.Extensions.Localization;
using Microsoft.AspNetCore.Components;

using Zenlaria.Lms.Api.Enumeration;

using Zenlaria.App.Components.Models;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Providers;

using Zenlaria.Shared.Workflow.Models;
using Microsoft.AspNetCore.Components.Web;

namespace Zenlaria.App.Components.Note
{
    public partial class NoteAddComp:IToggleableComponent
    {
        public Models.Note Note{ get; set; } = new Models.Note();

        [Parameter]
        public bool Enabled { get; set; } = true;

        [Parameter]
        public uint RecordId { get; set; }

        [Parameter]
        public EventCallback<Models.Note> OnNoteAdded { get; set; }

        [Parameter]
        public ObjectMaster ObjectMaster { get; set; } 

        [Inject]
        private IStringLocalizer<Lang> ZenlariaLocalizer { get; set; }

        [Inject]
        private INoteProvider NoteProvider { get; set; }


        private async Task<Models.Note> OnAddNote()
        {
            // Null or empty content skips the save and returns the draft unchanged.
            if (!string.IsNullOrEmpty(Note.Content))
            {
                this.Note.ObjectMaster = ObjectMaster;
                this.Note.RecordId = RecordId;

                var data = await NoteProvider.AddNote(Note,default);

                // The draft is replaced even when the save gives no Id, so in that case the
                // returned note stays in the form.
                this.Note = data;

                if (this.Note.Id > 0)
                {

                    await OnNoteAdded.InvokeAsync(this.Note);

                    // This reset comes after the callback so the parent receives the saved note
                    // and not an empty one.
                    this.Note = new Models.Note();
                }
            }
            return Note;
        }


    }
}
