/*
 * Holds one income entry of a customer: employer address and phones, job details, pay amounts and
 * dates, recurrence fields, loan-length limits and state names. Dates use DateOnly and work hours
 * use TimeOnly, while CreatedDateTime is a full DateTime. Clone copies the top level only, so
 * CustomFields stays shared.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel.DataAnnotations;
using Zenlaria.Lms.Api.Enumeration.Customer;
using Zenlaria.Shared.Api.Models.System.CustomFields;

namespace Zenlaria.Shared.Api.Models.Customer
{
    /// <summary>
    /// ExcludeFromCodeCoverage keeps coverage tools from counting this class's members.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class EmployerDetail
    {
        public uint Id { get; set; }
        
        public uint CompanyId { get; set; }
        
        public uint CustomerId { get; set; }

        /// <summary>
        /// Starts as an empty list, so callers can add to it without a null check. The object
        /// returned by Clone refers to this same list.
        /// </summary>
        public List<CustomFieldValueDataModel> CustomFields { get; set; } = new();
        public IncomeType Type { get; set; }

        public string Addr1 { get; set; }

        public string Addr2 { get; set; }

        public string City { get; set; }

        public uint StateId { get; set; }

        public string Zip { get; set; }

        public string JobTitle { get; set; }

        /// <summary>
        /// MaxLength(128) only takes effect when a DataAnnotations validator runs, such as
        /// Validator.TryValidateObject or model binding. A 129-character Occupation then fails
        /// validation, but assigning it directly is never blocked.
        /// </summary>
        [MaxLength(128)]
        public string Occupation { get; set; }

        public uint? EmployerOptItemId { get; set; }

        [MaxLength(128)]
        public string Supervisor { get; set; }

        public string SupervisorPhone { get; set; }

        [MaxLength(128)]
        public string Department { get; set; }

        public string Phone { get; set; }

        public string Fax { get; set; }

        public DateOnly? DateEmployed { get; set; }

        public DateOnly? DateEmployedEnd { get; set; }

        public bool? IsPresent { get; set; }

        public decimal? PayAmount { get; set; }

        public decimal? NetPayAmount { get; set; }

        public DateOnly? PrevPayDate { get; set; }

        public DateOnly? LastPayStubDate { get; set; }

        public uint PayFrequencyId { get; set; }

        public DateOnly? NextPayDate { get; set; }

        public bool IsDirectDep { get; set; }

        public bool IsPrimary { get; set; }

        public TimeOnly? WorkHoursStart { get; set; }

        public TimeOnly? WorkHoursEnd { get; set; }

        public string WorkHoursNote { get; set; }

        public string Name { get; set; }

        public uint ProofOfIncome { get; set; }

        public string OtherProofOfIncome { get; set; }

        public string PayFreqName { get; set; }

        public string RecurPattern { get; set; }

        /// <summary>
        /// The recurrence fields are all nullable, and WeeklyDayOfWeek is a signed int while
        /// MonthlyDayOfWeek is a string, so moving a day between the two forms needs a conversion.
        /// </summary>
        public uint? DailyIncrement { get; set; }

        public uint? WeeklyIncrement { get; set; }

        public int? WeeklyDayOfWeek { get; set; }

        public uint? WeeklyDayOfMonth1 { get; set; }

        public uint? WeeklyDayOfMonth2 { get; set; }

        public uint? WeeklyLastDay { get; set; }

        public uint? MonthlyIncrement { get; set; }

        public string MonthlyDayOfWeek { get; set; }

        public uint? MonthlyDayOfWeekDay { get; set; }

        public uint? MonthlyLastDay { get; set; }

        public bool? IsActive { get; set; }

        public uint? MinLoanLen { get; set; }

        public uint? MaxLoanLen { get; set; }

        /// <summary>
        /// StateName and Abbrev sit beside StateId as separate text and are not derived from it
        /// here.
        /// </summary>
        public string StateName { get; set; }

        public string Abbrev { get; set; }

        public bool IsDefaultPrimary { get; set; }

        public uint? EmployerVerificationOption { get; set; }
        public DateTime? CreatedDateTime { get; set; }

        /// <summary>
        /// Value fields and strings become independent in the copy, but CustomFields and its items
        /// are the same objects as in the original.
        /// </summary>
        public EmployerDetail Clone()
        {
            return (EmployerDetail)MemberwiseClone();
        }
    }
}
