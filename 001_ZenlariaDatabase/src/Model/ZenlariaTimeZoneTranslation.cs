using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zenlaria.Database.Model
{
  
    /// <summary>
    /// Postal-code lookup table that maps a location to its time zone and daylight-saving data.
    /// There is no [Key]; Id is the key by convention.
    /// </summary>
    [Table("timezone_translations")]
    public class ZenlariaTimeZoneTranslation
    {

        /// <summary>
        /// Zenlaria system identity column.
        /// </summary>
        [Required]
        [Column("id")]
        public int Id { get; set; }

        /// <summary>
        /// Country.
        /// </summary>
        [Required]
        [Column("country", TypeName = "varchar(12)")]
        public string? Country { get; set; }
        /// <summary>
        /// Postal code or zip code.
        /// </summary>
        [Required]
        [Column("postal_code", TypeName = "varchar(7)")]
        public string? PostalCode { get; set; }
        /// <summary>
        /// Zenlaria system timezone postal or zip type code.
        /// </summary>
        [Required]
        [Column("postal_type")]
        public string? PostalType { get; set; }
        /// <summary>
        /// City name.
        /// </summary>
        [Required]
        [Column("city_name", TypeName = "varchar(64)")]
        public string? CityName { get; set; }
        /// <summary>
        /// City type.
        /// </summary>
        [Required]
        [Column("city_type")]
        public string? CityType { get; set; }
        /// <summary>
        /// County name.
        /// </summary>
        [Required]
        [Column("county_name", TypeName = "varchar(64)")]
        public string? CountyName { get; set; }
        /// <summary>
        /// County Federal Information Processing Standards.
        /// </summary>
        [Required]
        [Column("county_fips")]
        public string? CountyFips { get; set; }
        /// <summary>
        /// State name.
        /// </summary>
        [Required]
        [Column("state_name", TypeName = "varchar(64)")]
        public string? StateName { get; set; }
        /// <summary>
        /// State abbreviation.
        /// </summary>
        [Required]
        [Column("state_abbr")]
        public string? StateAbbr { get; set; }
        /// <summary>
        /// State Federal Information Processing Standards.
        /// </summary>
        [Required]
        [Column("state_fips")]
        public string? StateFips { get; set; }

        /// <summary>
        /// Metropolitan statistical area in a urban setting.
        /// </summary>
        [Required]
        [Column("msa_code")]
        public string? MsaCode { get; set; }

        /// <summary>
        /// Zenlaria system timezone area code.
        /// </summary>
        [Required]
        [Column("area_code", TypeName = "varchar(16)")]
        public string? AreaCode { get; set; }

        /// <summary>
        ///  Zenlaria Timezone.
        /// </summary>
        [Required]
        [Column("timezone", TypeName = "varchar(16)")]
        public string? Timezone { get; set; }

        /// <summary>
        ///  NA (N -America, S -Hawaii, A -Alaska, P -Pacific, M -Mountain, C -Central Time, E -Eastern, AT -Atlantic, NF -Newfoundland)
        ///  Note that the "new" UTC is used. For no-dst areas which were formerly -5:30, we have adjusted their utc to -4:30. Also, the few fractional hr territories are adjusted to whole numbers; we provide the new timezone, dst and utc.
        /// </summary>
        [Required]
        [Column("utc")]
        public decimal Utc { get; set; }

        /// <summary>
        ///  NA (Y –observes daylight savings time, S – exception within states that otherwise observe daylight savings nuances units, N – doesn't observe daylight savings time)
        ///  Just as honoring state legislature for timezones, states have made exceptions for daylight savings time as well.  We've captured that data here.
        /// </summary>
        [Required]
        [Column("dst")]
        public string? Dst { get; set; }


        /// <summary>
        /// Exact decimals. The precision comes from the database column, since no TypeName is set
        /// here.
        /// </summary>
        [Required]
        [Column("latitude")]
        public decimal Latitude { get; set; }

        [Required]
        [Column("longitude")]
        public decimal Longitude { get; set; }


    }

}
