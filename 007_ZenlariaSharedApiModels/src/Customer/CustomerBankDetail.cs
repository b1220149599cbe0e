using System;
using System.Collections.Generic;
using Zenlaria.Shared.Api.Models.System.CustomFields;

namespace Zenlaria.Shared.Api.Models.Customer
{
    // Summary:
    //     Represents the customer banking detail
    public class CustomerBankDetail
    {
        // Summary:
        //     Unique identifier of the customer banking detail
        public uint Id { get; set; }
        //
        // Summary:
        //     Unique identifier of the company
        public uint CompanyId { get; set; }
        //
        // Summary:
        //     Unique identifier of the customer
        public uint? CustomerId { get; set; }
        //
        // Summary:
        //     Unique identifier of the banking type
        public uint? TypeId { get; set; }
        //
        // Summary:
        //     Name of the banking type
        public string TypeName { get; set; }
        //
        // Summary:
        //     Bank name of the customer
        public string Name { get; set; }
        //
        // Summary:
        //     Phone number of the customer bank account
        public string Phone { get; set; }
        //
        // Summary:
        //     Bank routing number of the customer
        public string RoutingNumber { get; set; }
        //
        // Summary:
        //     Bank account number of the customer
        public string AccountNumber { get; set; }
        //
        // Summary:
        //     Is direct deposit
        public bool? IsDirectDeposit { get; set; }
        //
        // Summary:
        //     Previous statement date
        public DateTime? PrevStmtDate { get; set; }
        //
        // Summary:
        //     Is bank account status
        public bool? Status { get; set; }
        //
        // Summary:
        //     Is record primary
        public bool? IsPrimary { get; set; }
        //
        // Summary:
        //     DDA Prefix Number
        public string DdaPrn { get; set; }
        //
        // Summary:
        //     Is DDA
        public bool? IsDda { get; set; }
        //
        // Summary:
        //     Beginning balance amount of DDA account
        public decimal? BeginBalanceAmt { get; set; }
        //
        // Summary:
        //     Ending balance amount of DDA account
        public decimal? EndBalanceAmt { get; set; }
        //
        // Summary:
        //     Total credit amount of GL
        public decimal? CreditAmt { get; set; }
        //
        // Summary:
        //     Total debit amount of GL
        public decimal? DebitAmt { get; set; }
        //
        // Summary:
        //     Whether or not is row hidden
        public bool? IsHidden { get; set; }
        //
        // Summary:
        //     Date account was opened
        public DateTime? AccountOpenDate { get; set; }
        //
        // Summary:
        //     Number of NFs on bank account
        public int NumNSFs { get; set; }
        //
        // Summary:
        //     Bank account verification option: manual or auto or no account verification
        public uint BankVerificationOptionId { get; set; }
        //
        // Summary:
        //     Bank token Id received from the Plaid for a linked account
        public string BankTokenId { get; set; }

        /// <summary>
        /// Defaults to 9000 when the caller does not set it.
        /// </summary>
        public long CodNum { get; set; } = 9000;

        /// <summary>
        /// Starts empty rather than null so callers can add or loop without a check.
        /// </summary>
        public List<CustomFieldValueDataModel> CustomFields { get; set; } = new List<CustomFieldValueDataModel>();

        //
        // Summary:
        //     This method creates a new instance of the current object and copies the non-static
        //     fields from the original to the new instance.
        //
        // Returns:
        //     Customer banking detail
        public CustomerBankDetail Clone()
        {
            // Shallow copy: CustomFields is the same list in both objects, so adding to one list
            // shows in the other.
            return (CustomerBankDetail)MemberwiseClone();
        }
    }
}
