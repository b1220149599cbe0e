using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration.Reports
{
    /// <summary>
    /// Tradeline Enum definition.
    /// </summary>
    public enum TradelineType
    {
        /// <summary>
        /// None
        /// </summary>
        None = 0,

        /// <summary>
        /// Borrower
        /// </summary>
        [Description("Borrower")]
        Borrower,

        /// <summary>
        /// Co Borrower
        /// </summary>
        [Description("Co-Borrower")]
        CoBorrower,

        /// <summary>
        /// Joint
        /// </summary>
        [Description("Joint")]
        Joint,
    }
}
