using System;

namespace Zenlaria.Shared.Api.Models.Customer;

/// <summary>
/// 
/// </summary>
public class LoanHistory
{
    /// <summary>
    /// 
    /// </summary>
    public uint CustomerId { get; set; }
    /// <summary>
    /// 
    /// </summary>
    public string CustomerStatus { get; set; }
    /// <summary>
    /// 
    /// </summary>
    public bool? CsIsBad { get; set; }
    /// <summary>
    /// 
    /// </summary>
    public int? NumLoans { get; set; }
    /// <summary>
    /// 
    /// </summary>
    public DateTime? FirstLoan { get; set; }
    /// <summary>
    /// 
    /// </summary>
    public DateTime? LastLoan { get; set; }
    /// <summary>
    /// 
    /// </summary>
    public decimal? NumPaid { get; set; }
    /// <summary>
    /// 
    /// </summary>
    public decimal? NumNsf { get; set; }
    /// <summary>
    /// 
    /// </summary>
    public decimal? NumLegal { get; set; }
    /// <summary>
    /// 
    /// </summary>
    public decimal? NumChargeoff { get; set; }
    /// <summary>
    /// 
    /// </summary>
    public decimal? NumDefault { get; set; }
    /// <summary>
    /// 
    /// </summary>
    public decimal? OsHdrId { get; set; }
    /// <summary>
    /// 
    /// </summary>
    public string OsStatus { get; set; }
    /// <summary>
    /// 
    /// </summary>
    public int? OsDaysLate { get; set; }
    /// <summary>
    /// 
    /// </summary>
    public decimal? OsBalance { get; set; }
    /// <summary>
    /// 
    /// </summary>
    public string OsLoandId { get; set; }
    /// <summary>
    /// 
    /// </summary>
    public decimal? AvgPmtAmt { get; set; }
    /// <summary>
    /// 
    /// </summary>
    public decimal? FirstPmtDefaults { get; set; }
    /// <summary>
    /// 
    /// </summary>
    public int? AvgDaysLate { get; set; }
    /// <summary>
    /// 
    /// </summary>
    public decimal? AvgLoan { get; set; }
    /// <summary>
    /// 
    /// </summary>
    public int? PrevLoanCount { get; set; }
    /// <summary>
    /// 
    /// </summary>
    public string PmtProfile { get; set; }
}
