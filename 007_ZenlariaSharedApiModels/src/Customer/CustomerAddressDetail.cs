using System;
using Zenlaria.Shared.Api.Models.System;

namespace Zenlaria.Shared.Api.Models.Customer
{
    /// <summary>
    /// Address row for one customer, with lookup names (type, country, state abbreviation) carried
    /// beside their ids so a screen can show them without another lookup.
    /// </summary>
    public class CustomerAddressDetail
    {
        public  uint Id { get; set; }
        public  uint CompanyId { get; set; }
        public  uint CustomerId { get; set; }
        public string CustomerName { get; set; }
        public  uint TypeId { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public uint StateId { get; set; }
        public string Zip { get; set; }
        public bool IsBad { get; set; }
        public bool IsPrimary { get; set; }
        public bool IsBilling { get; set; }
        public byte Ownership { get; set; }
        public decimal MonthlyPayment { get; set; }
        public short MonthsAt { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public string County { get; set; }
        public string LandlordName { get; set; }
        public string LandlordPhone { get; set; }
        public bool Status { get; set; }
        public bool IsHidden { get; set; }
        public string Abbrev { get; set; }
        public string CountryName { get; set; }
        public uint? CountryId { get; set; }
        public string TypeName { get; set; }
        /// <summary>
        /// Starts as a fresh rules object so callers can read it without a null check; a copy made
        /// by Clone shares this same instance.
        /// </summary>
        public GeneralInformationRules ComponentRules { get; set; } = new GeneralInformationRules();
        /// <summary>
        /// This method creates a new instance of the current object and copies the non-static fields from the original to the new instance.
        /// </summary>
        // This method creates a new instance of the current object
        // and copies the non-static fields from the original to the new instance
        public CustomerAddressDetail Clone()
        {
            // Shallow copy: value fields are duplicated, while ComponentRules stays shared between
            // original and copy, so a change to the rules shows through both.
            return (CustomerAddressDetail)this.MemberwiseClone();
        }
    }
}
