namespace Zenlaria.Shared.Api.Models.Customer;

/// <summary>
/// 
/// </summary>
public class VehicleLoanStatusModel
{
    /// <summary>
    /// 
    /// </summary>
    public uint VehicleId { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public uint CustomerId { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public string VIN { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public string LoanStatus { get; set; }
}
