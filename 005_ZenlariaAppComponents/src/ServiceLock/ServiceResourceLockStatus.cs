namespace Zenlaria.App.Components.ServiceLock
{
    /// <summary>
    /// Represents the status of a service resource lock
    /// </summary>
    public enum ServiceResourceLockStatus
    {
        /// <summary>
        /// Default status for a lock that is refreshing
        /// </summary>
        Refreshing,
        
        /// <summary>
        /// Resource is locked and has been acquired
        /// </summary>
        Acquired,

        /// <summary>
        /// The lock has expired due to timeout.
        /// The Lock status must be checked to determine if another user has taken ownership
        /// </summary>
        Expired,

        /// <summary>
        /// Couldn't get the lock because not available
        /// </summary>
        NotAcquired
    }
}
