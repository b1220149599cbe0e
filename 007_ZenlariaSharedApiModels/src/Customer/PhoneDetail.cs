namespace Zenlaria.Shared.Api.Models.Customer;

/// <summary>
/// 
/// </summary>
public class PhoneDetail
{
    /// <summary>
    /// 
    /// </summary>
    public uint PhoneId { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public uint CompanyId { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public uint CustomerId { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public string? CustomerName { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public uint PhoneType { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public string PhoneNumber { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public bool IsPrimary { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public bool IsDoNotCall { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public bool IsDoNotText { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public bool IsBad { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public uint StoreId { get; set; }
}
