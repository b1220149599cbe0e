namespace Zenlaria.Shared.Api.Models.Ofac
{
    /// <summary>
    /// Every line defaults to empty rather than null, so callers can join or compare the parts
    /// without null checks.
    /// </summary>
    public class OfacAddress
    {
        /// <summary>
        /// The first line of an individual's address.
        /// </summary>
        public string Address1 { get; set; } = string.Empty;

        /// <summary>
        /// The second line of an individual's address.
        /// </summary>
        public string Address2 { get; set; } = string.Empty;

        /// <summary>
        /// The third line of an individual's address.
        /// </summary>
        public string Address3 { get; set; } = string.Empty;

        /// <summary>
        /// The city an individual is from/located in.
        /// </summary>
        public string City { get; set; } = string.Empty;

        ///<summary>
        /// The state or province an individual is from/located in.
        ///</summary>
        public string StateOrProvince { get; set; } = string.Empty;

        /// <summary>
        /// The postal code of an individual's city.
        /// </summary>
        public string PostalCode { get; set; } = string.Empty;
        /// <summary>
        /// The country an individual is from/located in.
        /// </summary>
        public string Country { get; set; } = string.Empty;
    }
}
