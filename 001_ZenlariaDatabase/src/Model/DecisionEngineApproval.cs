/*
 * Maps a decision_engine_approval row: customer, channels, product and loan model, the approved
 * amount, and whether the offer was a counteroffer or a single offer amount.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zenlaria.Database.Model;

[Table("decision_engine_approval")]
public class DecisionEngineApproval
{
    /// <summary>
    /// No Key attribute is set, so the key comes from mapping conventions or configuration;
    /// de_log_id is a plain id with no navigation to a log row.
    /// </summary>
    [Column("id")] public uint DecisionEngineApprovalId { get; set; }

    [Column("company_id")] public uint CompanyId { get; set; }

    [Column("customer_id")] public uint CustomerId { get; set; }

    [Column("customer_channel")] public string CustomerChannel { get; set; }

    [Column("decision_channel")] public string DecisionChannel { get; set; }

    [Column("customer_code")] public string CustomerCode { get; set; }

    [Column("de_log_id")] public uint DecisionEngineLogId { get; set; }

    [Column("loan_model_id")] public uint LoanModelId { get; set; }

    [Column("request_ts")] public DateTime RequestedOnUTC { get; set; }

    [Column("product_code")] public string ProductCode { get; set; }

    [Column("approved_amt")] public decimal ApprovedAmount { get; set; }

    [Column("is_counter")] public bool IsCounterOffer { get; set; }

    [Column("is_single_offer_amount")] public bool IsSingleOfferAmount { get; set; }
}
