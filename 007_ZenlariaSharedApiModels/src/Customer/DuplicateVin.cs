/*
 * Pairs a record Id and its CustomerId with a nullable VIN string.
 */
namespace Zenlaria.Shared.Api.Models.Customer
{
    public class DuplicateVin
    {
        public uint Id { get; set; }
        public uint CustomerId { get; set; }
        public string? VIN { get; set; }
    }
}
