/*
 * Represents a note attached to a record, identified by ObjectMaster and RecordId. It has content,
 * an optional title, a source and read flags. The data annotations mark which members a validator
 * should require.
 */
using Zenlaria.Lms.Api.Enumeration;
using System.ComponentModel.DataAnnotations;

namespace Zenlaria.App.Components.Models;

public class Note
{
    public uint CompanyId { get; set; }
    public string Username { get; set; }
    [Required]
    public ObjectMaster ObjectMaster { get; set; }
    [Required]
    public DateTime PostedDate { get; set; }
    [Required]
    public uint RecordId { get; set; }
    [Required]
    public string Content { get; set; }
    public string? Title { get; set; }
    public NoteSource NoteSource { get; set; }
    public uint Id { get; set; }
    public bool MustRead { get; set; }
    public bool IsOutstanding { get; set; }

    /// <summary>
    /// Prints only the record id; for example, RecordId 42 gives "RecordId:42", so two notes on the
    /// same record print the same text.
    /// </summary>
    public override string ToString()
    {
        return $"{nameof(RecordId)}:{this.RecordId}";
    }
}
