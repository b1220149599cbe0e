/*
 * Holds a postal address with optional state and country ids, creation and modification times, and
 * the ids of the users who created and last modified it.
 */
namespace Zenlaria.Shared.Api.Models.Customer
{
    public class Address
    {
        public int Id { get; set; }

		public string? Address1 { get; set; }

		public string? Address2 { get; set; }

		public string? City { get; set; }

		public uint? StateId { get; set; }

		public string? Zip { get; set; }

		public string? County { get; set; }

		public DateTime? Created { get; set; }

		public int CreatedById { get; set; }

		public DateTime? Modified { get; set; }

		public int ModifiedById { get; set; }

        public uint? CountryId { get; set; }
    }
}
