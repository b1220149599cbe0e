using Newtonsoft.Json;
using System;

namespace Zenlaria.Shared.Api.Models.Customer;

/// <summary>
/// 
/// </summary>
public class QuotePaymentScheduleItem
{
    /// <summary>
    /// 
    /// </summary>
    [JsonProperty("pmt_num")]
    public uint PaymentNumber { get; set; }

    /// <summary>
    /// 
    /// </summary>

    public DateTime? StartDate { get; set; }

    /// <summary>
    /// 
    /// </summary>

    public DateTime? EndDate { get; set; }

    /// <summary>
    /// 
    /// </summary>

    public uint? OrigDaysInPeriod { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public uint? DaysInPeriod { get; set; }

    /// <summary>
    /// 
    /// </summary>

    public decimal? Balance { get; set; }

    /// <summary>
    /// 
    /// </summary>

    public decimal? Pv { get; set; }

    /// <summary>
    /// 
    /// </summary>
    [JsonProperty("pmt_amt")]
    public decimal? PaymentAmount { get; set; }

    /// <summary>
    /// 
    /// </summary>
    [JsonProperty("pmt_prin")]
    public decimal? PaymentPrincipal { get; set; }

    /// <summary>
    /// 
    /// </summary>
    [JsonProperty("pmt_fee")]
    public decimal? PaymentFee { get; set; }

    /// <summary>
    /// 
    /// </summary>
    [JsonProperty("pmt_fc")]
    public decimal? PaymentFc { get; set; }

    /// <summary>
    /// 
    /// </summary>
    public decimal? Fv { get; set; }

    /// <summary>
    /// 
    /// </summary>

    public decimal? Payoff { get; set; }

    /// <summary>
    /// 
    /// </summary>

    public decimal? LastFeeCalc { get; set; }

    /// <summary>
    /// 
    /// </summary>

    public decimal? CsoFee { get; set; }

    /// <summary>
    /// 
    /// </summary>

    public decimal? CalcFee { get; set; }

    /// <summary>
    /// 
    /// </summary>

    public decimal? UnpaidFee { get; set; }

    /// <summary>
    /// 
    /// </summary>

    public decimal? TotalUnpaidFee { get; set; }

    /// <summary>
    /// 
    /// </summary>

    public DateTime? LocDueDate { get; set; }
}
