using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Zenlaria.Lms.Api.Enumeration;

namespace Zenlaria.Database.Model.CustomFields;

/// <summary>
/// Data object containing the category, company id, and record id of a custom field record, used to refer to associated custom fields.  
/// </summary>
[Keyless]
public class CustomFieldRecord
{
    /// <summary>
    /// The category id column maps into the CustomFieldCategory enum, so each stored id needs a
    /// matching member.
    /// </summary>
    [Column("category_id")]
    public CustomFieldCategory Category { get; set; }
    [Column("company_id")]
    public uint CompanyId { get; set; }
    /// <summary>
    /// Together with Category and CompanyId this identifies the record whose custom field values
    /// are wanted; the entity has no key.
    /// </summary>
    [Column("record_id")]
    public uint RecordId { get; set; }
}
