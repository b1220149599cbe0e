/*
 * Maps one row of the states table, with a key, an abbreviation, a name, a tax value, two flags
 * and an optional link to a Country.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Database.Model
{
    [ExcludeFromCodeCoverage]
    [Table("states")]
    public class State
    {
        [Key]
        [Column("id")]
        public uint Id { get; set; }

        /// <summary>
        /// The column is declared as char(4), and MaxLength(4) caps the value at four characters
        /// for validation.
        /// </summary>
        [Column("abbrev", TypeName="char(4)")]
        [MaxLength(4)]
        public string Abbreviation { get; set; }

        [Column("state", TypeName="varchar(32)")]
        public string Name { get; set; }

        [Column("country_id")]
        public uint? CountryId { get; set; }

        [Column("def")]
        public bool Def { get; set; }

        [Column("tax")]
        public double Tax { get; set; }

        [Column("default_state")]
        public bool DefaultState { get; set; }

        /// <summary>
        /// Ties the Country navigation to CountryId, so a null CountryId leaves Country null.
        /// </summary>
        [ForeignKey(nameof(CountryId))]
        public Country? Country { get; set; }
    }
}
