/*
 * Maps one row of the countries table, keyed by id, to a country's name and ISO3 code, both held
 * as nullable strings.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zenlaria.Database.Model;

[Table("countries")]
public class Country
{
    [Column("id"), Key]
    public uint Id { get; set; }
    [Column("country_name")]
    public string? CountryName { get; set; }
    [Column("country_iso3")]
    public string? CountryIso3 { get; set; }
}
