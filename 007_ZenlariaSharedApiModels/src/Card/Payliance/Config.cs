/*
 * Holds nullable settings that are passed together: account credentials, URLs, a container id, a
 * stylesheet URL, and the customer's name and numeric id.
 */
namespace Zenlaria.Shared.Api.Models.Card.Payliance;

public class Config
{
    public string? UserName { get; set; }
    public string? AccessKey { get; set; }
    public string? TimeStamp { get; set; }
    public string? OriginUrl { get; set; }
    public string? AuthenticationKey { get; set; }
    public string? SourceUrl { get; set; }
    public string? ContainerId { get; set; }
    public string? CssUrl { get; set; }
    public string? FirstName { get; set; }
    public string? LastName { get; set; }
    public uint? CustomerId { get; set; }
}
