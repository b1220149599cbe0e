/*
 * Reports who holds a service lock, whether it was acquired or can be taken, and its lock and
 * expiry times, both of which may be null.
 */
using Zenlaria.Shared.Api.Models.User;

namespace Zenlaria.Shared.Api.Models;

public class ServiceLock
{
    public UserId UserId { get; set; }
    public string UserName { get; set; }
    public bool LockAquired { get; set; }
    public bool UserCanTakeLock { get; set; }
    public DateTime? LockTime { get; set; }
    public DateTime? Expires { get; set; }
}
