/*
 * Records one mobile profile password reset. It has a GUID, the start and expiration times in UTC,
 * an email reset GUID, and verified and active flags.
 */
namespace Zenlaria.App.Components.Models;

public class MobileProfilePasswordResetModel
{
    public ulong Id { get; set; }
    public string Guid { get; set; }
    public uint MobileProfileId { get; set; }
    public DateTime ResetProcessStartTimeUtc { get; set; }
    public DateTime ResetProcessExpirationUtc { get; set; }
    public string EmailResetGuid { get; set; }
    public bool IsVerified { get; set; }
    public bool IsActive { get; set; }
}
