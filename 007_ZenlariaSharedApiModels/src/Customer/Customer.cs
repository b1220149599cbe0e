/*
 * Holds one customer's identity and profile: names, a national id number with its type and last
 * four digits, birthdate, email, status, military flag, marital status, time in country, language,
 * payday history and monthly expenses. Most profile values are nullable, so they can stay unset.
 */
using Zenlaria.Lms.Api.Enumeration.Customer;

namespace Zenlaria.Shared.Api.Models.Customer
{
    public class Customer
    {
        /// <summary>
        /// Id is nullable, unlike CompanyId and StoreId, so a customer can be carried without one.
        /// </summary>
        public uint? Id { get; set; }

        public uint CompanyId { get; set; }

        public uint StoreId { get; set; }

        public string? FirstName { get; set; }

        public string? LastName { get; set; }

        public string? MiddleName { get; set; }

        public string? Suffix { get; set; }

        public string? Ssn { get; set; }

        public NINType NINType { get; set; }

        public string? NINLast4 { get; set; }

        public DateTime? Birthdate { get; set; }

        public string? EmailAddress { get; set; }

        public CustomerStatus Status { get; set; }

        public uint HeardAboutId { get; set; }

        public bool IsMilitary { get; set; }

        public DateTime? CreatedDate { get; set; }

        public uint? MaritalStatus { get; set; }

        public uint? TimeInTheCountryId { get; set; }

        public bool? PaydayInLastSixMonths { get; set; }

        public decimal? TotalMonthlyExpensesExcludingRentAndMortgage { get; set; }

        public ushort? PreferredLangId { get; set; }
    }
}
