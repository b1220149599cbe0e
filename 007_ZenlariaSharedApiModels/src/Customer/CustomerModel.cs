/*
 * Holds one customer's identity, contact and status fields as a flat object. Every string property
 * starts as an empty string rather than null, so it can be read without a null check until a
 * caller assigns null. Optional facts such as birthdate, eye color, race, marital status and
 * language are nullable, while ids and flags are plain values that read as 0 or false when unset.
 */
using System;
using Zenlaria.Lms.Api.Enumeration.Customer;

namespace Zenlaria.Shared.Api.Models.Customer
{
    public class CustomerModel
    {
        public uint Id { get; set; }
        public uint CompanyId { get; set; }
        public uint StoreId { get; set; }

        public string FirstName { get; set; } = string.Empty;

        public string LastName { get; set; } = string.Empty;
        public string MiddleName { get; set; } = string.Empty;
        public string Suffix { get; set; } = string.Empty;
        public string Ssn { get; set; } = string.Empty;
        public string NINLast4 { get; set; } = string.Empty;

        public NINType NINType { get; set; }
        public DateTime? Birthdate { get; set; }
        public int? EyeColor { get; set; }
        public int? Race { get; set; }
        public string Height { get; set; } = string.Empty;
        public string Weight { get; set; } = string.Empty;
        public string Sex { get; set; } = string.Empty;
        public string EmailAddress { get; set; } = string.Empty;
        public string ReferralId { get; set; } = string.Empty;
        /// <summary>
        /// The type is written out in full because a class named CustomerStatus also lives in this
        /// namespace. An unqualified name here would bind to that class before the imported
        /// Zenlaria.Lms.Api.Enumeration.Customer namespace is searched.
        /// </summary>
        public Zenlaria.Lms.Api.Enumeration.Customer.CustomerStatus Status { get; set; }
        public uint HeardAboutId { get; set; }
        public bool IsMilitary { get; set; }
        public DateTime? CreatedDt { get; set; }
        public ushort? PreferredLangId { get; set; }
        public sbyte? MaritalStatus { get; set; }
        public uint? TimeInTheCountryId { get; set; }
        public bool? PaydayInLastSixMonths { get; set; }
        public bool IsReadOnly { get; set; }

        /// <summary>
        /// MemberwiseClone copies each field shallowly. Strings are immutable, so setting a name on
        /// the clone leaves the original's value unchanged.
        /// </summary>
        public CustomerModel Clone()
        {
            return (CustomerModel)MemberwiseClone();
        }
    }
}
