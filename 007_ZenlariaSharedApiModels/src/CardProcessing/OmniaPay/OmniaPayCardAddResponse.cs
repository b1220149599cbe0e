/*
 * Describes the result of adding a card: a success flag that starts false, the status, message and
 * transaction details, card descriptors, and an optional list of TokenModel entries. Each
 * TokenModel pairs a processor name with its token, an optional card type and a disbursement flag
 * that defaults to false.
 */
using System;
using System.Collections.Generic;

namespace Zenlaria.Shared.Api.Models.CardProcessing.OmniaPay
{
    public class OmniaPayCardAddResponse
    {
        public bool Success { get; set; } = false;
        public string? Status { get; set; }
        public string? VaultToken { get; set; }
        public string? Message { get; set; }
        public string? TransactionId { get; set; }
        public DateTime TimeStamp { get; set; }
        public string? CardholderName { get; set; }
        public string? ExpirationDate { get; set; }
        public string? Zip { get; set; }
        public string? CardType { get; set; }
        public string? Last4 { get; set; }
        public List<TokenModel>? Tokens { get; set; }
    }

    public class TokenModel
    {
        public string ProcessorName { get; set; }
        public string Token { get; set; }
        public string? CardType { get; set; }
        public bool IsEligibleForDisbursement { get; set; } = false;
    }
}
