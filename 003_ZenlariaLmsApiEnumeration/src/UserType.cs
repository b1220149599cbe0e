/*
 * User roles stored as uint with explicit numbers that leave 7 to 9 and 12 to 14 unused; only some
 * members have a Description label.
 */
using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration;

/// <summary>
/// No member is 0, so default(UserType) names no role.
/// </summary>
public enum UserType : uint
{
    /// <summary>
    /// Cashier, Corporate, Agent, Affiliate, Distributor, CsrCcDirect and TsrCcDirect carry no
    /// Description.
    /// </summary>
    Cashier = 1,
    [Description("District Manager")]
    DistrictManager = 2,
    Corporate = 3,
    [Description("Regional Manager")]
    RegionalManager = 4,   
    [Description("Division Manager")]
    DivisionManager = 5,
    [Description("Zone Manager")]
    ZoneManager = 6,
    [Description("Approval Manager")]
    Approval_Manager = 10,
    [Description("Approval Teller")]
    Approval_Teller = 11,    
    [Description("Collections Manager")]
    Collections_Manager = 15,
    [Description("Collections teller")]
    Collections_Teller = 16,    
    [Description("Auto Pay Admin")]
    AutopayAdmin = 17,
    Agent = 18,
    [Description("Agent Manager")]
    AgentManager = 19,
    [Description("Loan Finder")]
    LoanFinder = 20,
    Affiliate = 21,
    Distributor = 22,
    CsrCcDirect = 23,
    TsrCcDirect = 24
}
