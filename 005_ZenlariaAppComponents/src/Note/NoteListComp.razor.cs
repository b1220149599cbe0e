/*
 * Lists the notes for one record and object type, in the reverse of the order the provider returns
 * them. The list loads on a parameter change only when `RecordId` differs from the last id that
 * was loaded. A change to `ObjectMaster` alone does not reload it. `Refresh` and `NoteAdded`
 * always fetch the list again and ask the component to re-render.
 */
using Microsoft.AspNetCore.Components;

using Zenlaria.App.Components.Models;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Providers;

using Zenlaria.Shared.Workflow.Models;

using Microsoft.Extensions.Localization;

using Zenlaria.Lms.Api.Enumeration;

namespace Zenlaria.App.Components.Note
{
    public partial class NoteListComp:IToggleableComponent
    {
        [Inject]
        private INoteProvider NoteProvider { get; set; }
        [Inject]
        private IStringLocalizer<Lang> ZenlariaLocalizer { get; set; }

        public IEnumerable<Models.Note> Notes { get; set; } = new List<Models.Note>();

        [Parameter]
        public bool Enabled { get; set; } = true;

        [Parameter]
        public uint RecordId { get; set; }

        /// <summary>
        /// Holds the last `RecordId` that was loaded. It starts at 0, so a `RecordId` of 0 never
        /// triggers a load here.
        /// </summary>
        private uint RecordIdLocal { get; set; }

        [Parameter]
        public ObjectMaster ObjectMaster { get; set; } 
        // Lifecycle methods.
        protected override async Task OnInitializedAsync()
        {
        }

        protected override async Task OnParametersSetAsync()
        {
            if (RecordIdLocal != RecordId)
            {
                RecordIdLocal = RecordId;                 
                var data = await NoteProvider.GetNotes(RecordId, ObjectMaster);
                // Reversed so the order is flipped: with provider order A, B, C the list shows C,
                // B, A.
                Notes = data.Reverse();
            }
        }

        public async Task Refresh()
        {
            var data = await NoteProvider.GetNotes(RecordId, ObjectMaster);
            Notes = data.Reverse();
            StateHasChanged();
        }

        private async void NoteAdded(Models.Note note)
        {
            // The full list is fetched again instead of inserting the new note, so the shown order
            // always matches what the provider returns.
            var orderedList = await NoteProvider.GetNotes(RecordId, ObjectMaster);
            Notes = orderedList.Reverse();

            StateHasChanged();
        }

    }
}
