namespace Zenlaria.Database.Model;
#region snippet MobileCustomer
/// <summary>
/// There are no [Column] attributes, so columns are matched to properties by name.
/// </summary>
public class MobileCustomer
{
    /// <summary>
    /// Gets or sets the mobile profile identifier.
    /// </summary>
    public uint MobileProfileId { get; set; }

    /// <summary>
    /// Gets or sets the customer identifier.
    /// </summary>
    public uint CustomerId { get; set; }

    /// <summary>
    /// Gets or sets the store identifier.
    /// </summary>
    public uint StoreId { get; set; }
}
#endregion
