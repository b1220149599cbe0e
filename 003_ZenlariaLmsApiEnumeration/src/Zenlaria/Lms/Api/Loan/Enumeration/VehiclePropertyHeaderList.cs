using System.ComponentModel;

namespace Zenlaria.Lms.Api.Loan.Enumeration
{
    /// <summary>
    /// The vehicle/property details a VehiclePropertyHeader can show, one per field of
    /// VehiclePropertyHeaderInfoList.
    /// </summary>
    public enum VehiclePropertyHeaderList
    {
        [Description("Vehicle Make")]
        VehicleMake = 0,

        [Description("Vehicle Model")]
        VehicleModel,

        [Description("Vehicle Year")]
        VehicleYear,

        [Description("Max Loan Amount")]
        MaxLoanAmount,

        [Description("Property Type")]
        PropType
    }
}
