/*
 * Gathers one decision outcome: log id, decision type, approval flag, offers array and an optional
 * response message.
 */
using System.Text.Json.Serialization;
using Zenlaria.Lms.Api.Enumeration.LoanApplication;

namespace Zenlaria.Shared.Api.Models.CustomerPortal.Offers.DecisionEngine;

public class DecisionResult
{
    public uint LogId { get; set; }

    /// <summary>
    /// System.Text.Json writes this as the enum member's name instead of its number.
    /// </summary>
    [JsonConverter(typeof(JsonStringEnumConverter))]
    public DecisionType DecisionType { get; set; }

    public bool IsApproved { get; set; }
    public DecisionOffer[] Offers { get; set; }
    public DecisionEngineResponseMessage? ResponseMessage { get; set; }
}
