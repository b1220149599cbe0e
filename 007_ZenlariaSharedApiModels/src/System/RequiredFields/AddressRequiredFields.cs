/*
 * Holds one flag per address input telling whether it must be filled. Every flag defaults to
 * false, so a new instance requires nothing.
 */
namespace Zenlaria.Shared.Api.Models.System.RequiredFields
{
    public class AddressRequiredFields
    {
        public bool IsOwnershipRequired { get; set; }
        public bool IsCountryRequired { get; set; }
        /// <summary>
        /// Months and years lived here are separate flags, so either can be required alone.
        /// </summary>
        public bool IsLengthLivedHereInMonthsRequired { get; set; }
        public bool IsLengthLivedHereInYearsRequired { get; set; }
        public bool IsStateRequired { get; set; }
        public bool IsTypeRequired { get; set; }
        public bool IsAddressRequired { get; set; }
        public bool IsCityRequired { get; set; }
        public bool IsMonthlyPaymentRequired { get; set; }
        public bool IsZipCodeRequired { get; set; }
    }
}
