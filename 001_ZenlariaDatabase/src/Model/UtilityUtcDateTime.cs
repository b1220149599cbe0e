/*
 * Maps a single-row result selected from DUAL, the dummy table used to select computed values. The
 * row carries a UTC date-time plus year, month and week as fixed-width strings. Each string setter
 * rejects null or a wrong length with ArgumentException before storing, so any value that was
 * assigned has the checked width.
 */
using System;
using System.Buffers;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Database.Model
{
    [ExcludeFromCodeCoverage]
    [Table("DUAL")]
    public class UtilityUtcDateTime
    {
        [Column("utc_dt")]
        public DateTime UtcDateTime { get; set; }

        private string weekNumber;
        private string monthNumber;
        private string yearNumber;

        [Column("yr")]
        public string Year
        {
            get { return yearNumber; }
            set
            {
                // Only the length is checked, not the digits: "abcd" passes, while "123" throws.
                if (value == null || value.Length != 4)
                {
                    throw new ArgumentException("Year number value must be four characters.");
                }
                yearNumber = value;
            }
        }

        [Column("mth")]
        public string Month
        {
            get { return monthNumber; }
            set
            {
                // For example, "03" passes while "3" throws, which is why values are left padded.
                if (value == null || value.Length != 2)
                {
                    throw new ArgumentException("Month number value must be two characters. Usually left padded with 0.");
                }
                monthNumber = value;
            }
        }

        [Column("wk")]
        public string Week
        {
            get { return weekNumber; }
            set
            {
                if (value == null || value.Length != 2)
                {
                    throw new ArgumentException("Week number value must be two characters. Usually left padded with 0.");
                }
                weekNumber = value;
            }
        }

    }
}
