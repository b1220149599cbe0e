/*
 * Two loan states shown in the portal; Current is zero and so the default.
 */
using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration.CustomerPortal
{
    public enum CustomerPortalLoanStatus : int
    {
        [Description("Current")]
        Current = 0,
        [Description("Past Due")]
        PastDue = 1,
    }
}
