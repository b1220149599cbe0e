/*
 * Carries one string value read from a column called name.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Zenlaria.Database.Model;

public class FieldValues
{
    [Column("name")]
    public string FieldValue { get; set; }
}
