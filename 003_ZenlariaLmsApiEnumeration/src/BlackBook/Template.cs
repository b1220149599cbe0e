/*
 * Names the column sets that can be requested, each with display text in its Description
 * attribute.
 */
using System.ComponentModel;
namespace Zenlaria.Lms.Api.Enumeration.BlackBook
{
    public enum Template : int
    {
        [Description("All Columns")]
        All = 1,
        [Description("Batch Jobs")]
        Batch = 2,
        /// <summary>
        /// The values are not contiguous (1, 2, 4, 9, 10), so code cannot treat them as a range or
        /// step through them by adding one.
        /// </summary>
        [Description("All Columns Except Add/Deduct List and Mileage Ranges")]
        AllExceptAddDeduct = 4,
        [Description("All Columns Plus Adjusted Residual Values")]
        AllPlusAdjustedResidualValues = 9,
        [Description("All Columns Plus Adjusted Residual Values, Add/Deduct List and Mileage Ranges")]
        AllPlusResidualValues = 10
    }
}
