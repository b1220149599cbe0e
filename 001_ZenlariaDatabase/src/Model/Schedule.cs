/*
 * Describes one row of the schedule table: the company, store and user it belongs to, an item
 * reference and a set of recurrence settings grouped by daily, weekly, monthly and yearly column
 * names. The Table and Column attributes bind the class and each property to database names,
 * several of which differ in spelling from the property names.
 */
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zenlaria.Database.Model
{
    [ExcludeFromCodeCoverage]
    [Table("schedule")]
    public class Schedule
    {

        [Column("id")]
        public uint Id { get; set; }

        [Column("company_id")]
        public uint CompanyId { get; set; }

        [Column("store_id")]
        public uint StoreId { get; set; }

        [Column("user_id")]
        public uint UserId { get; set; }

        [Column("item_flag")]
        public uint ItemFlag { get; set; }

        [Column("item_id")]
        public int ItemId { get; set; }

        /// <summary>
        /// RecurPattern, WeeklyDays, MonthlyDayof and YearlyMdayof are plain text, and nothing here
        /// limits their length or values, so their format depends on the code that writes them.
        /// </summary>
        [Column("recur_pattern")]
        public string RecurPattern { get; set; }

        [Column("daily_increment")]
        public short DailyIncrement { get; set; }

        [Column("daily_weekday")]
        public short DailyWeekday { get; set; }

        [Column("weekly_increment")]
        public short WeeklyIncrement { get; set; }

        [Column("weekly_days")]
        public string WeeklyDays { get; set; }

        [Column("monthly_daynum")]
        public short MonthlyDaynum { get; set; }

        [Column("monthly_increment")]
        public short MonthlyIncrement { get; set; }

        [Column("monthly_dayof")]
        public string MonthlyDayof { get; set; }

        [Column("monthly_dayofnum")]
        public short MonthlyDayofNum { get; set; }

        [Column("yearly_month")]
        public short YearlyMonth { get; set; }

        [Column("yearly_month_daynum")]
        public short YearlyMonthDaynum { get; set; }

        [Column("yearly_mdayof")]
        public string YearlyMdayof { get; set; }

        [Column("yearly_monthof")]
        public short YearlyMonthof { get; set; }

        [Column("yearly_monthofwdn")]
        public short YearlyMonthOfWDN { get; set; }

        /// <summary>
        /// StartDate and EndDate may be null, while EndAfterNum is a short that stays 0 on a newly
        /// created object.
        /// </summary>
        [Column("start_date")]
        public DateOnly? StartDate { get; set; }

        [Column("end_date")]
        public DateOnly? EndDate { get; set; }

        [Column("end_after_num")]
        public short EndAfterNum { get; set; }

        /// <summary>
        /// LastOccurrenceDate is nullable and OccurrenceNum is a non-nullable int, so a new
        /// Schedule starts with no date and a count of 0.
        /// </summary>
        [Column("last_occurence_date")]
        public DateOnly? LastOccurrenceDate { get; set; }

        [Column("occurence_num")]
        public int OccurrenceNum { get; set; }

        [Column("created_date")]
        public DateOnly? CreatedDate { get; set; }

        [Column("comments")]
        public string Comments { get; set; }
    }
}
