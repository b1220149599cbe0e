namespace Zenlaria.Shared.Api.Models.Ofac
{
    /// <summary>
    /// Holds one alias of a screening match, with its category.
    /// </summary>
    public class OfacAka
    {
        /// <summary>
        /// The first name of a potential match on the Ofac list.
        /// </summary>
        public string Firstname { get; set; } = string.Empty;
        /// <summary>
        /// The last name of a potential match on the Ofac list.
        /// </summary>
        public string Lastname { get; set; } = string.Empty;
        /// <summary>
        /// a.k.a, f.k.a, or n.k.a.
        /// </summary>
        public string Category { get; set; } = string.Empty;
    }
}
