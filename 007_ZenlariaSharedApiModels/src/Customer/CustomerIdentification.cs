using System;
using System.ComponentModel.DataAnnotations;

namespace Zenlaria.Shared.Api.Models.Customer
{
    // Summary:
    //     Represents the customer identification detail
    public class CustomerIdentification
    {
        // Summary:
        //     Unique identifier of the customer identification detail
        public uint? Id { get; set; }
        //
        // Summary:
        //     Unique identifier of the company
        public uint? CompanyId { get; set; }
        //
        // Summary:
        //     Unique identifier of the customer
        public uint? CustomerId { get; set; }
        //
        // Summary:
        //     Unique identifier of the type
        [Required(ErrorMessage = "Type is required.")]
        public uint? TypeId { get; set; }
        //
        // Summary:
        //     Issued on a date on the ID
        [DateValidation(ErrorMessage = "Issued On Date is not a valid date")]
        public DateTime? IdIssuedOnDate { get; set; }
        //
        // Summary:
        //     Number of ID customer is shown
        public string IdNumber { get; set; }
        //
        // Summary:
        //     Zip of the customer ID
        public string IdZip { get; set; }
        //
        // Summary:
        //     State from which ID was issued
        public uint IdState { get; set; }
        //
        // Summary:
        //     Origin of the ID
        public string IdOrigin { get; set; }
        //
        // Summary:
        //     Expiration date on the ID
        public DateTime? IdExpirationDate { get; set; }
        //
        // Summary:
        //     Status of the ID
        public bool Status { get; set; }
        //
        // Summary:
        //     Hidden row of ID
        public bool IsHidden { get; set; }
        //
        // Summary:
        //     Customer country identifier
        public int? CountryId { get; set; }

        //
        // Summary:
        //     Whether or not the customer identity is verified
        public int IdVerificationOption { get; set; }
        //
        // Summary:
        //     Created date of identification
        public DateTime? CreatedDateTime { get; set; }

        // This method creates a new instance of the current object
        // and copies the non-static fields from the original to the new instance
        public CustomerIdentification Clone()
        {
            // Shallow copy; every field here is a value or a string, so the copy does not share
            // anything that can be changed.
            return (CustomerIdentification)MemberwiseClone();
        }
        /// <summary>
        /// Rejects only dates later than the local clock's now. Null or empty passes, so use
        /// Required for a date that must be present.
        /// </summary>
        public class DateValidation : ValidationAttribute
        {
            public override bool IsValid(object value)
            {
                if (value != null && value.ToString() != string.Empty)
                {
                    // The TryParse result is not checked: text that fails to parse leaves
                    // DateTime.MinValue, which is never in the future, so it passes.
                    DateTime.TryParse(value.ToString(), out DateTime date);
                    // Compares against local DateTime.Now; a date later in the current day still
                    // counts as future and fails.
                    if (date > DateTime.Now)
                    {
                        return false;
                    }
                }
                return true;
            }
        }
    }
}
