namespace Zenlaria.Shared.Api.Models.Customer;

/// <summary>
/// 
/// </summary>
public class PropertyAddressLink
{
    /// <summary>
    /// 
    /// </summary>
    public uint PropertyId { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public int PropertyAddressId { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public Address Address { get; set; }
}
