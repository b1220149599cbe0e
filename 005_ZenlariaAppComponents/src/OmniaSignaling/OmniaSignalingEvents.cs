namespace Zenlaria.Lms.Api.OmniaSignaling.Interfaces
{
    /// <summary>
    /// An event the server sends over the Omnia signaling hub; the hub method name is the event
    /// type's class name (see OmniaSignalingListener).
    /// </summary>
    public interface IOmniaSignalingEvent
    {
    }
}

namespace Zenlaria.Lms.Api.OmniaSignaling.Implementation
{
    using Zenlaria.Lms.Api.OmniaSignaling.Interfaces;

    /// <summary>
    /// Sent when the server's cached settings (rules) changed, so clients drop their cached copies.
    /// </summary>
    public class ClearOmniaCacheEvent : IOmniaSignalingEvent
    {
    }
}
