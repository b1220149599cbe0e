/*
 * Workflow component kinds numbered from 1, so the default value 0 names no member.
 */
using System.Collections.Generic;

namespace Zenlaria.Lms.Api.Enumeration.Workflow
{
    public enum ComponentType
    {
        Text = 1,
        Date = 2,
        Numeric = 3,
        Dropdown = 4,
        List = 5,
        DropdownTypeAhead = 6,
        ListRadio = 7,
        NoteList = 8,
    }
}
