namespace Zenlaria.Shared.Api.Models.Customer;

/// <summary>
/// 
/// </summary>
public class OnlineUsername
{
    /// <summary>
    /// 
    /// </summary>
    public uint Id { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public uint CustomerId { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public string Username { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public bool? IsEditable { get; set; }
}
