using System;
using System.Text.Json.Serialization;
using Zenlaria.Lms.Api.Enumeration.Loan;

namespace Zenlaria.Shared.Api.Models.Customer;

/// <summary>
/// 
/// </summary>
public class LoanAutopay
{
    /// <summary>
    /// 
    /// </summary>
    public uint LoanAutopayId { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public uint CompanyId { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public uint TransactionHeaderId { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public LoanAutopayType? AutopayType { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public uint CardId { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public DateTime ActivatedOnUTC { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public uint ActivatedByUserId { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public bool IsActive { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public DateTime? DeactivatedOnUTC { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public uint DeactivatedByUserId { get; set; }
}
