/*
 * Approval progress numbered implicitly: Unknown 0, InProgress 1, Complete 2.
 */
namespace Zenlaria.Lms.Api.Enumeration.MobileMoney;
public enum MobileMoneyApprovalStatus
{
	Unknown,
	InProgress,
	Complete
}
