namespace Zenlaria.Lms.Api.Enumeration.Sbt
{
    /// <summary>
    /// Numbering starts at 1, so the default value 0 names no member of this enum.
    /// </summary>
    public enum SbtMessageType
    {
        /// <summary>
        /// return string for blastType  Broadcast
        /// </summary>
        BroadcastMessage = 1,

        /// <summary>
        /// return string for blastType  singleUser
        /// </summary>
        Unicast = 2,

        /// <summary>
        /// return string for blastType  Multicast
        /// </summary>
        Multicast = 3
    }
}
