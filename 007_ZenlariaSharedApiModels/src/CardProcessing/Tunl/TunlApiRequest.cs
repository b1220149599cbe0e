/*
 * Plain request options with no JSON attributes; CustomerId is nullable so it can be left absent.
 */
namespace Zenlaria.Shared.Api.Models.CardProcessing.Tunl;

public class TunlApiRequest
{
    public string PreferredProcessor { get; set; }
    public string PreferredFunding { get; set; }
    public string PostUrl { get; set; }
    public uint? CustomerId { get; set; }
}
