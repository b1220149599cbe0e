/*
 * Maps one row of user_preferences: a named string value kept for one user within one company,
 * with both the name and the value nullable.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Database.Model
{
    [ExcludeFromCodeCoverage]
    [Table("user_preferences")]
    public class UserPreference
    {
        [Column("user_id")]
        public uint UserId { get; set; }

        [Column("company_id")]
        public uint CompanyId { get; set; }

        [Column("name")]
        public string? Name { get; set; }

        [Column("value")]
        public string? Value { get; set; }
    }
}
