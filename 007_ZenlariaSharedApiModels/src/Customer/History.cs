using System;

namespace Zenlaria.Shared.Api.Models.Customer;

/// <summary>
/// 
/// </summary>
public class History
{
    /// <summary>
    /// 
    /// </summary>
    public uint CustomerId { get; set; }
    /// <summary>
    /// 
    /// </summary>
    public uint HdrId { get; set; }
    /// <summary>
    /// 
    /// </summary>
    public uint LoanModelId { get; set; }
    /// <summary>
    /// 
    /// </summary>
    public string LoanModelName { get; set; }
    /// <summary>
    /// 
    /// </summary>
    public string LoanId { get; set; }
    /// <summary>
    /// 
    /// </summary>
    public uint SysTypeId { get; set; }
    /// <summary>
    /// 
    /// </summary>
    public DateTime? LastSvcBusDate { get; set; }
    /// <summary>
    /// 
    /// </summary>
    public DateTime OrigDate { get; set; }
    /// <summary>
    /// 
    /// </summary>
    public decimal TotalNote { get; set; }
    /// <summary>
    /// 
    /// </summary>
    public decimal NumPmts { get; set; }
    /// <summary>
    /// 
    /// </summary>
    public decimal Balance { get; set; }
    /// <summary>
    /// 
    /// </summary>
    public DateTime EffectiveDueDate { get; set; }
    /// <summary>
    /// 
    /// </summary>
    public uint StatusId { get; set; }
    /// <summary>
    /// 
    /// </summary>
    public string Status { get; set; }
    /// <summary>
    /// 
    /// </summary>
    public string SubStatusName { get; set; }
    /// <summary>
    /// 
    /// </summary>
    public uint CollectionsStatusId { get; set; }
    /// <summary>
    /// 
    /// </summary>
    public string FullStatus { get; set; }
    /// <summary>
    /// 
    /// </summary>
    public string LastPmtDate { get; set; }
    /// <summary>
    /// 
    /// </summary>
    public DateTime BusDate { get; set; }
    /// <summary>
    /// 
    /// </summary>
    public string VtTransId { get; set; }
    /// <summary>
    /// 
    /// </summary>
    public decimal PmtAmt { get; set; }
    /// <summary>
    /// 
    /// </summary>
    public bool IsEligibleForRefinance { get; set; }
}
