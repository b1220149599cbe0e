using System.Collections.Generic;

namespace Zenlaria.Shared.Api.Models.CustomerPortal.Store
{
    /// <summary>
    /// <see cref="StoreCard"/> represents a single storefront's "store card",
    /// typically placed near the Payment option and used on the Dashboard page.
    /// This reusuores store data but has less detail (specifically usable by Portal-side customers and less sensitive information).
    /// </summary>
    public class StoreCard
    {
        /// <summary>
        /// Store Unique ID
        /// </summary>
        public uint StoreId { get; set; }

        /// <summary>
        /// Store Name (e.g. "Store 123", "Walnut Creek Store")
        /// </summary>
        public string StoreName { get; set; }

        /// <summary>
        /// Address Line 1:
        /// -> e.g. "123 Main St."
        /// </summary>
        public string AddressLine1 { get; set; }

        /// <summary>
        /// Address Line 2
        /// -> e.g. "Suite B" or "Second Floor"
        /// </summary>
        public string AddressLine2 { get; set; }

        /// <summary>
        /// City name
        /// </summary>
        public string City { get; set; }

        /// <summary>
        /// State Abbreviation (e.g. "CA")
        /// </summary>
        public string State { get; set; }

        /// <summary>
        /// Zip Code (e.g. "12345")
        /// </summary>
        public string ZipCode { get; set; }

        /// <summary>
        /// Phone Number (e.g. "(123) 456-7890")
        /// </summary>
        public string PhoneNumber { get; set; }

        /// <summary>
        /// Boolean for if store is currently active / should be available on portal
        /// </summary>
        public bool IsActive { get; set; }

        /// <summary>
        /// List of each weekday's Store Hours for opening and closing
        /// </summary>
        public List<StoreCardHours> StoreHours { get; set; }

        /// <summary>
        /// Boolean that indicates if a store is a 'partner store'. Partner Stores are a way to communicate to customers that the customer can continue their finance agreement at the store
        /// this is not a separate/unique store from the database
        /// </summary>
        public bool IsPartnerStore { get; set; }
    }
}
