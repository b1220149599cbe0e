namespace Zenlaria.App.Lms.Models
{
  /// <summary>
  /// Stored numeric values; keep them fixed because they may be persisted or sent over the API.
  /// </summary>
  public enum MessageTriggerCategory
  {
    ///<summary> Not Specified 0 </summary> 
    NotSpecified = 0,

    /// <summary> Marketing 1 </summary>
    Marketing = 1,

    /// <summary> Business 2 </summary>
    Business = 2,

    /// <summary> Privacy  3 </summary>
    Privacy = 3,
  }
}
