/*
 * Models the JSON that Tunl returns after a card add, read through Newtonsoft.Json key mappings.
 * Status and msg form the common part, and the remaining fields appear on success. Every scalar is
 * a string, so amounts, timestamps and codes arrive unparsed and callers must convert them. Keys
 * missing from the response leave their properties null, and that includes the AdditionalTokens
 * list.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Zenlaria.Shared.Api.Models.CardProcessing.Tunl;

public class TunlCardAddResponse
{
    /// <summary>
    /// The class does not interpret this status text, so callers must decide what counts as
    /// success.
    /// </summary>
    [JsonProperty("status")]
    public string Status { get; set; }

    [JsonProperty("msg")]
    public string Message { get; set; } 

    //Success Fields
    [JsonProperty("embedded_form_action")]
    public string EmbeddedFormAction { get; set; }

    /// <summary>
    /// The transaction_-prefixed fields and the unprefixed ones starting at ttid are bound to
    /// separate keys, so both sets are kept side by side. The class does not choose between them.
    /// </summary>
    [JsonProperty("transaction_ttid")]
    public string TransactionTtid { get; set; }

    [JsonProperty("transaction_amount")]
    public string TransactionAmount { get; set; }

    [JsonProperty("transaction_authnum")]
    public string TransactionAuthNum { get; set; }

    [JsonProperty("transaction_timestamp")]
    public string TransactionTimestamp { get; set; }

    [JsonProperty("transaction_ordernum")]
    public string TransactionOrderNum { get; set; }

    [JsonProperty("transaction_type")]
    public string TransactionType { get; set; }

    [JsonProperty("transaction_phardcode")]
    public string TransactionPhardcode { get; set; }

    [JsonProperty("transaction_verbiage")]
    public string TransactionVerbiage { get; set; }

    [JsonProperty("transaction_code")]
    public string TransactionCode { get; set; }

    /// <summary>
    /// Unprefixed counterpart of TransactionTtid: a ttid key lands here, while transaction_ttid
    /// lands in TransactionTtid.
    /// </summary>
    [JsonProperty("ttid")]
    public string Ttid { get; set; }

    [JsonProperty("amount")]
    public string Amount { get; set; }

    [JsonProperty("authnum")]
    public string AuthNum { get; set; }

    [JsonProperty("timestamp")]
    public string Timestamp { get; set; }

    [JsonProperty("ordernum")]
    public string OrderNum { get; set; }

    [JsonProperty("type")]
    public string Type { get; set; }

    [JsonProperty("phardcode")]
    public string Phardcode { get; set; }

    [JsonProperty("verbiage")]
    public string Verbiage { get; set; }

    [JsonProperty("code")]
    public string Code { get; set; }

    /// <summary>
    /// The main vault token, kept apart from the per-provider tokens in AdditionalTokens.
    /// </summary>
    [JsonProperty("vault_token")]
    public string VaultToken { get; set; }

    /// <summary>
    /// The property name differs from the additional_vault_tokens key. Each entry pairs a provider
    /// with its token and full response, and the list stays null when the key is absent.
    /// </summary>
    [JsonProperty("additional_vault_tokens")]
    public List<AdditionalVaultToken> AdditionalTokens { get; set; }

    [JsonProperty("cardholdername")]
    public string CardholderName { get; set; }

    [JsonProperty("street")]
    public string Street { get; set; }

    [JsonProperty("zip")]
    public string Zip { get; set; }

    [JsonProperty("comments")]
    public string Comments { get; set; }

    /// <summary>
    /// Card and account keep the exact text from the response, because no formatting or checking is
    /// applied here.
    /// </summary>
    [JsonProperty("card")]
    public string Card { get; set; }

    [JsonProperty("account")]
    public string Account { get; set; }

    [JsonProperty("expdate")]
    public string ExpDate { get; set; }

    [JsonProperty("batchnum")]
    public string BatchNum { get; set; }

    [JsonProperty("avs")]
    public string Avs { get; set; }

    [JsonProperty("cv")]
    public string Cv { get; set; }

    [JsonProperty("ptrannum")]
    public string Ptrannum { get; set; }

    [JsonProperty("clerkid")]
    public string ClerkId { get; set; }

    [JsonProperty("stationid")]
    public string StationId { get; set; }

    [JsonProperty("entrymode")]
    public string EntryMode { get; set; }

    [JsonProperty("tax")]
    public string Tax { get; set; }

    [JsonProperty("examount")]
    public string ExAmount { get; set; }

    [JsonProperty("custref")]
    public string CustRef { get; set; }

    [JsonProperty("balance")]
    public string Balance { get; set; }

    [JsonProperty("unsettled")]
    public string Unsettled { get; set; }

    /// <summary>
    /// The void_ keys map to their own properties, so their values never overwrite Ttid, Phardcode,
    /// Verbiage or Code.
    /// </summary>
    [JsonProperty("void_ttid")]
    public string VoidTtid { get; set; }

    [JsonProperty("void_phardcode")]
    public string VoidPhardcode { get; set; }

    [JsonProperty("void_verbiage")]
    public string VoidVerbiage { get; set; }

    [JsonProperty("void_code")]    
    public string VoidCode { get; set; }
}
