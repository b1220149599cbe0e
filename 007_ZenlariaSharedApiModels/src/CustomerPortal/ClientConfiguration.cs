using System.Collections.Generic;

namespace Zenlaria.Shared.Api.Models.CustomerPortal;

/// <summary>
/// Client-side Configurations for Customer Portal Application
/// </summary>
public class ClientConfiguration
{
    /// <summary>
    /// Set Company ID using wget/client-side requests
    /// </summary>
    public uint? CompanyId { get; set; }

    /// <summary>
    /// Set of <see cref="CustomerPortalConfiguration"/> items specific to company
    /// </summary>
    public IEnumerable<CustomerPortalConfiguration> Configurations { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public string InfoFooterState { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public string LogoUrl { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public string SupportNumber { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public string SupportUrl { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public string SupportEmail { get; set; }
}
