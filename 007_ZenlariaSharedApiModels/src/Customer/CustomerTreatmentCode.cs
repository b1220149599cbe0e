/*
 * Links a treatment-code option to a customer with required creation stamps and optional deletion
 * stamps. A row whose DeletedOnUTC is null has no recorded deletion.
 */
using System;

namespace Zenlaria.Shared.Api.Models.Customer
{
    public class CustomerTreatmentCode
    {
        public uint CustomerTreatmentCodeId { get; set; }
        public uint CompanyId { get; set; }
        public uint CustomerId { get; set; }
        public uint TreatmentCodeOptId { get; set; }
        public uint CreatedByUserId { get; set; }
        public DateTime CreatedOnUTC { get; set; }
        public int? DeletedByUserId { get; set; }
        public DateTime? DeletedOnUTC { get; set; }
        public string? TreatmentCodeName { get; set; }
        /// <summary>
        /// All members are value types or strings, so this shallow copy shares nothing the caller
        /// can change.
        /// </summary>
        public CustomerTreatmentCode Clone()
        {
            return (CustomerTreatmentCode)this.MemberwiseClone();
        }
    }
}
