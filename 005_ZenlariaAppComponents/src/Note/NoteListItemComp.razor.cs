/*
 * Renders a single note passed in by its parent list, with text localized through the `Lang`
 * resources.
 */
using Microsoft.AspNetCore.Components;

using Zenlaria.App.Components.Models;
using Zenlaria.App.Components.ResourceFiles;

using Microsoft.Extensions.Localization;

namespace Zenlaria.App.Components.Note
{
    public partial class NoteListItemComp
    {
        // Public properties.
        [Parameter]
        public Models.Note Note { get; set; }

        [Inject]
        private IStringLocalizer<Lang> ZenlariaLocalizer { get; set; }
    }
}
