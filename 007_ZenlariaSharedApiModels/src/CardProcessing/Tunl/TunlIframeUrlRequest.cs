/*
 * Builds the JSON body for requesting a Tunl iframe URL, carrying API credentials, feature flags,
 * optional payment data and any extra vault providers.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Zenlaria.Shared.Api.Models.CardProcessing.Tunl;
//Iframe Request
public class TunlIframeUrlRequest
{
    [JsonProperty("api_key")]
    public string ApiKey { get; set; }

    [JsonProperty("secret")]
    public string Secret { get; set; }

    [JsonProperty("iframe_referer")]
    public string IframeReferer { get; set; }
    
    /// <summary>
    /// Typed as a bool here, while TunlSettings keeps Sandbox and DisableCaptcha as strings, so
    /// copying them across needs a conversion.
    /// </summary>
    [JsonProperty("tunl_sandbox")]
    public bool TunlSandbox { get; set; }

    [JsonProperty("disable_captcha")]
    public bool DisableCaptcha { get; set; }
    
    [JsonProperty("allow_client_side_sdk")]
    public bool AllowClientSideSdk { get; set; }

    [JsonProperty("payment_data")]
    public PaymentData PaymentData { get; set; }

    /// <summary>
    /// The JSON key valut_on_nsf is spelled differently from the property, and the serialized key
    /// comes from the attribute.
    /// </summary>
    [JsonProperty("valut_on_nsf")]
    public bool VaultOnNsf { get; set; }

    [JsonProperty("vault_only")]
    public bool VaultOnly { get; set; }

    [JsonProperty("additional_vault_providers")]
    public List<AdditionalVaultProvider> AdditionalVaultProviders { get; set; }
}
