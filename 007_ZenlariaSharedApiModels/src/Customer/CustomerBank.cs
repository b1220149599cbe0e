using System;

namespace Zenlaria.Shared.Api.Models.Customer
{
    // Summary:
    //     Represents the customer banking detail
    public class CustomerBank
    {
        // Summary:
        //     Unique identifier of the customer banking detail
        public uint? Id { get; set; }
        //
        // Summary:
        //     Unique identifier of the company
        public uint CompanyId { get; set; }
        //
        // Summary:
        //     Unique identifier of the customer
        public uint CustomerId { get; set; }
        //
        // Summary:
        //     Unique identifier of the banking type
        public uint TypeId { get; set; }
        //
        // Summary:
        //     Bank name of the customer
        public string Name { get; set; } = string.Empty;
        //
        // Summary:
        //     Bank routing number of the customer
        public string RoutingNumber { get; set; } = string.Empty;
        //
        // Summary:
        //     Bank account number of the customer
        public string AccountNumber { get; set; } = string.Empty;
        //
        // Summary:
        //     Is direct deposit
        public byte IsDirectDeposit { get; set; }
        //
        // Summary:
        //     Is record primary
        public bool? IsPrimary { get; set; }
        //
        // Summary:
        //     Is bank account status
        public bool Status { get; set; }
        /// <summary>
        /// Stays 0 unless the caller sets it; no other field here is tied to it.
        /// </summary>
        public int NumNSFs { get; set; }
        /// <summary>
        /// Plain number with no range check here; the valid values depend on whoever reads it.
        /// </summary>
        public uint BankVerificationOption { get; set; }
        public DateTime? CreatedDateTime { get; set; }
    }
}
