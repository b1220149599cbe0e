/*
 * Serializable description of a loan model as set up for one store. It covers the store id and
 * state, model id, names, product code and type, security, loan class and class type, auto-pay
 * enrollment and active flags.
 */
using Zenlaria.Lms.Api.Enumeration;

namespace Zenlaria.Shared.Api.Models.Loan
{
    [Serializable]
    public class StoreLoanModelInfo
    {
        public uint StoreId { get; set; }

        public string? StoreStateAbbreviation { get; set; }

        public uint StoreLoanModelId { get; set; }

        /// <summary>
        /// Separate from DisplayName below, which is the field documented as the display name.
        /// </summary>
        public string? Name { get; set; }

        public string? ProductCode { get; set; }

        public SecuredBy SecuredBy { get; set; }

        public string? ProductType { get; set; }

        public LoanClass LoanClass { get; set; }

        public LoanClassType LoanClassType { get; set; }

        public string? LoanClassTypeDetailDesc { get; set; }

        public bool IsEnrollAutoPayuments { get; set; }

        public bool IsActive { get; set; }

        /// <summary>
        /// The display name of the loan model
        /// </summary>
        public string? DisplayName { get; set; }
    }
}
