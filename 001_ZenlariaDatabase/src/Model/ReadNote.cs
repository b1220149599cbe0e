using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using Microsoft.EntityFrameworkCore;

namespace Zenlaria.Database.Model
{
    /// <summary>
    /// Links a note to a user that has read the note
    /// </summary>
    [Table("notes_user_read")]
    [PrimaryKey(nameof(NoteId), nameof(UserId))]
    [ExcludeFromCodeCoverage]
    public class ReadNote
    {
        /// <summary>
        /// The unique identifier of the note
        /// </summary>
        [Key]
        [Column("note_id")]
        public uint NoteId { get; set; } = default;

        /// <summary>
        /// The unique identifier of the user that read the note
        /// </summary>
        [Key]
        [Column("user_id")]
        public uint UserId { get; set; } = default;

        /// <summary>
        /// The company identifier
        /// </summary>
        [Column("company_id")]
        public uint CompanyId { get; set; } = default;

    }
}
