/*
 * Describes one named pay schedule of a company: a recurrence pattern with daily, weekly and
 * monthly settings, minimum and maximum loan lengths with forced counterparts, payment plan
 * counts, terms and balloons with totals, and an on/off status.
 */
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Customer.Employer;

namespace Zenlaria.Shared.Api.Models.Customer
{
    public class CompanyPay
    {
        public uint Id { get; set; }

        public uint CompanyId { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Weekly, Biweekly, Semimonthly, Monthly
        /// </summary>
        public RecurrencePattern RecurPattern { get; set; }


        /// <summary>
        /// The type holds the daily, weekly and monthly settings side by side and does not check
        /// them against RecurPattern or each other.
        /// </summary>
        public uint DailyIncrement { get; set; }

        public uint WeeklyIncrement { get; set; }

        public int WeeklyDayOfWeek { get; set; }

        public uint WeeklyDayOfMonth1 { get; set; }

        public uint WeeklyDayOfMonth2 { get; set; }

        public uint WeeklyLastDay { get; set; }

        public uint MonthlyIncrement { get; set; }

        public MonthlyDayOfWeek MonthlyDayOfWeek { get; set; }

        public uint MonthlyDayOfWeekDay { get; set; }

        public uint MonthlyDayOf { get; set; }

        public uint MonthlyLastDay { get; set; }

        public byte MonthlySameDay { get; set; }

        /// <summary>
        /// Nothing here enforces that a minimum stays at or below its maximum.
        /// </summary>
        public uint MinLoanLen { get; set; }

        public uint MaxLoanLen { get; set; }

        public uint ForceMinLoanLen { get; set; }

        public uint ForceMaxLoanLen { get; set; }

        /// <summary>
        /// The payment plan values are ushort, so each is limited to 0 through 65535.
        /// </summary>
        public ushort PmtplanPmts { get; set; }

        public ushort PmtplanTerm { get; set; }

        public ushort PmtplanBalloon { get; set; }

        public ushort TtlPmtplanPmts { get; set; }

        public ushort TtlPmtplanTerm { get; set; }

        public ushort TtlPmtplanBalloon { get; set; }

        public bool Status { get; set; }
    }
}
