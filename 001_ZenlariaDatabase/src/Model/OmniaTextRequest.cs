/*
 * Carries one text message's details as plain strings; FileUrl is the only property declared
 * nullable.
 */
namespace Zenlaria.Database.Model;
#region snippet OmniaTextRequest
public class OmniaTextRequest
{
    public string AccountId { get; set; }
    public string Message { get; set; }
    public string CellNumber { get; set; }
    public string ShortCode { get; set; }
    public string MessageType { get; set; }
    /// <summary>
    /// Kept as a string, so any parsing into a date happens wherever it is read.
    /// </summary>
    public string ReceivedTime { get; set; }
    public string MessageId { get; set; }
    public string? FileUrl { get; set; }
}
#endregion
