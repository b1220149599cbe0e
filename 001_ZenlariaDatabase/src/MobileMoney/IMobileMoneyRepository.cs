/*
 * Persists mobile money approvals one company at a time. It creates an approval from an onboarding
 * item, partner and partner location, and updates its status. It reads pending items singly, by
 * time window with paging, or by search parameters.
 */
using System;
using Zenlaria.Lms.Api.Enumeration.MobileMoney;
using Zenlaria.Shared.Api.Models.MobileMoney;

namespace Zenlaria.Database.MobileMoney;

public interface IMobileMoneyRepository
{
    MobileMoneyApproval CreateApproval
        (
            uint companyId,
            uint acvOnboardingItemId,
            uint partnerId,
            uint partnerLocationId
        );

    void UpdateStatus(uint companyId, uint mobileMoneyApprovalId, MobileMoneyApprovalStatus status);

    PendingMobileMoneyItem GetPendingItemByACVOnboardingItemId
        (
            uint companyId,
            uint acvOnboardingItemId
        );

    PendingMobileMoneyItem GetPendingItemByMobileMoneyApprovalId
        (
            uint companyId,
            uint mobileMoneyApprovalId
        );

    /// <summary>
    /// Takes the same filters as GetPendingItems, so the count can size its take and skip pages.
    /// </summary>
    int GetPendingItemCount
        (
            uint companyId,
            uint partnerId,
            uint partnerLocationId,
            DateTimeOffset fromTime,
            DateTimeOffset toTime
        );

    PendingMobileMoneyItem[] GetPendingItems
    (
        uint companyId,
        uint partnerId,
        uint partnerLocationId,
        DateTimeOffset fromTime,
        DateTimeOffset toTime,
        int take,
        int skip
    );

    PendingMobileMoneyItem[] SearchItems(uint companyId,  MobileMoneySearchParameters parameters, int take, int skip);

    /// <summary>
    /// Counterpart count for SearchItems with the same parameters.
    /// </summary>
    int SearchItemsCount(uint companyId, MobileMoneySearchParameters parameters);
}
