/*
 * Holds one named preference value for a user within a company.
 */
namespace Zenlaria.Shared.Api.Models.User
{
    public class UserPreference
    {
        public uint UserId { get; set; }
        public uint CompanyId { get; set; }
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
