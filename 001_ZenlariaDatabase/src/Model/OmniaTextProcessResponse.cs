namespace Zenlaria.Database.Model;
#region snippet OmniaTextProcessResponse
/// <summary>Represents the result of processing an incoming text message.</summary>
public class OmniaTextProcessResponse
{
    /// <summary>Indicates if the processing was successful.</summary>
    public bool Success { get; set; }

    /// <summary>indicates if we should send a marketing opt-out message.</summary>
    public bool SendMarketingOptedOutMessage { get; set; }
}
#endregion
