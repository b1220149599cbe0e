/*
 * Holds Tunl connection settings as plain strings, including the sandbox and captcha flags, which
 * are not typed as booleans.
 */
namespace Zenlaria.Shared.Api.Models.CardProcessing.OmniaPay;

public class TunlSettings
{
    public string Url { get; set; }
    public string ApiUrl { get; set; }
    public string ApiKey { get; set; }
    public string Secret { get; set; }
    public string Sandbox { get; set; }
    public string DisableCaptcha { get; set; }
}
