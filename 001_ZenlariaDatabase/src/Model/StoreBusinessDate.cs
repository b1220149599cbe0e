/*
 * Holds a store's business date, whether that date is current and an offset, read from PascalCase
 * columns.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Database.Model
{

    /// <summary>
    /// There is no Table attribute, so only the Column names tie this class to its data.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class StoreBusinessDate
    {
        [Column("StoreDate")]
        public DateTime BusinessDate { get; set; }

        [Column("DateIsCurrent")]
        public bool IsCurrent { get; set; }

        [Column("UtcOffset")]
        public int DateOffSet { get; set; }
    }
}
