/*
 * A company-scoped, named balance type with an active flag; BalanceType starts as an empty string
 * rather than null.
 */
using Zenlaria.Lms.Api.Enumeration;
namespace Zenlaria.Shared.Api.Models.Loan
{
    public class AdditionalBalanceType
    {

        public uint Id { get; set; }

        public uint CompanyId { get; set; }

        public bool IsActive { get; set; }

        public string BalanceType { get; set; } = string.Empty;
    }
}
