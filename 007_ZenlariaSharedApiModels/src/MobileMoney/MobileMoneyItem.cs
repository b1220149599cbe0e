/*
 * Pairs an optional mobile money approval id with an optional workflow id.
 */
namespace Zenlaria.Shared.Api.Models.MobileMoney
{
    public class MobileMoneyItem
    {
        public uint? MobileMoneyApprovalId { get; set; }
        public uint? WorkflowId { get; set; }
    }
}
