/*
 * Maps the address table: street lines, city, state id, zip and county, plus who created and last
 * modified the row and when.
 */
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zenlaria.Database.Model
{
    [ExcludeFromCodeCoverage]
    [Table("address")]
    public class Address
    {
        /// <summary>
        /// This key is an int, unlike the uint keys used by the other tables.
        /// </summary>
        [Key] 
        [Column("id")]
        public int Id { get; set; }

        /// <summary>
        /// The varchar sizes set the stored lengths: 192 for this line, 144 for the second line and
        /// city, 30 for zip, 90 for county.
        /// </summary>
        [Column("addr1", TypeName = "varchar(192)")]
        public string? Address1 { get; set; } 

        [Column("addr2", TypeName = "varchar(144)")]
        public string? Address2 { get; set; }

        [Column("city", TypeName = "varchar(144)")]
        public string? City { get; set; }

        [Column("state_id")]
        public uint? StateId { get; set; }

        [Column("zip", TypeName = "varchar(30)")]
        public string? Zip { get; set; }

        [Column("county", TypeName = "varchar(90)")]
        public string County { get; set; }

        [Column("created_utc")]
        public DateTime? Created { get; set; }

        /// <summary>
        /// Not nullable, so a row with no creator set stores 0 here; ModifiedById behaves the same
        /// way.
        /// </summary>
        [Column("created_by_id")]
        public int CreatedById { get; set; } 

        [Column("modified_utc")]
        public DateTime? Modified { get; set; }

        [Column("modified_by_id")]
        public int ModifiedById { get; set; }
    }
}
