/*
 * Display wrapper for a DisbursementQueueItem that does all its work once in the constructor. It
 * copies the raw fields and precomputes display strings, navigation links and the decoded
 * funding-queue status list with its localized text. It also sets the DisbursementNeeded flag.
 * Later changes to the raw properties do not update the derived ones. IsSelected is never set here
 * and holds selection state for whoever shows the item.
 */
using System.Diagnostics.CodeAnalysis;
using System.Linq;

using Microsoft.Extensions.Localization;

using Zenlaria.Shared.Api.Models.Loan;

namespace Zenlaria.App.Components.Tools;

[ExcludeFromCodeCoverage]
public class DisbursementQueueDisplayItem
{
    public DisbursementQueueDisplayItem(
        DisbursementQueueItem source,
        FundingQueueStatus[]? fundingQueueStatuses,
        IStringLocalizer stringLocalizer,
        bool useNewCustomerScreen,
        bool useCentralServicing,
        System.Globalization.CultureInfo culture)
    {
        this.CustomerId = source.CustomerId;
        this.CustomerName = source.CustomerName;
        this.DisbursementAmount = source.DisbursementAmount;
        // "C2" formats with the given culture, so 1234.5 in en-US becomes "$1,234.50".
        this.DisbursementAmountDisplay = source.DisbursementAmount.ToString("C2", culture);
        this.FundingQueueCreationDate = source.FundingQueueCreationDate;
        // Unlike the amount, the dates are formatted with the current thread culture.
        this.FundingQueueCreationDateDisplay = source.FundingQueueCreationDate.ToString();
        this.FundingQueueStatus = source.FundingQueueStatus;
        this.FundingQueueStatusDate = source.FundingQueueStatusUpdateDate;
        this.FundingQueueStatusDateDisplay = source.FundingQueueStatusUpdateDate.ToString();
        this.LoanFundingQueueId = source.LoanFundingQueueId;
        this.PublicLoanId = source.PublicLoanId;
        this.RetailPortalPartnerId = source.RetailPortalPartnerId;
        this.RetailPortalPartnerName = source.RetailPortalPartnerName;
        this.TransactionHeaderId = source.TransactionHeaderId;
        // The two flags are passed through unchanged to choose the customer link.
        this.CustomerUrl = CustomerRouting.GetCustomerNavigationLink(source.CustomerId, useNewCustomerScreen, useCentralServicing);
        this.LoanUrl = $"loan/action.aspx?hid={source.TransactionHeaderId}";

        // With no status catalogue, the list is empty and the text is empty, so consumers never
        // see null here.
        if (fundingQueueStatuses is null)
        {
            this.FundingQueueStatuses = [];
            this.FundingQueueStatusText = string.Empty;
        }
        else
        {
            this.FundingQueueStatuses = GetFundingQueueStatuses(source.FundingQueueStatus, fundingQueueStatuses);
            this.FundingQueueStatusText = BuildFundingQueueStatusDisplay(this.FundingQueueStatuses, stringLocalizer);
        }

        // Without a partner id, RetailPortalPartnerUrl stays null.
        if (source.RetailPortalPartnerId.HasValue)
        {
            this.RetailPortalPartnerUrl = $"setup/retail_portal?action=view&id={source.RetailPortalPartnerId.Value}";
        }

        // The status must equal 1 exactly rather than contain that bit, so a status of 3 gives
        // false. A completion date also makes it false.
        this.DisbursementNeeded = (this.FundingQueueStatus == 1) && !source.DisbursementCompletedOn.HasValue;
    }

    public uint TransactionHeaderId
    {
        get;
        set;
    }

    public string PublicLoanId
    {
        get;
        set;
    }

    public string LoanUrl
    {
        get;
        set;
    }

    public uint? RetailPortalPartnerId
    {
        get;
        set;
    }

    public string RetailPortalPartnerName
    {
        get;
        set;
    }

    public string RetailPortalPartnerUrl
    {
        get;
        set;
    }

    public uint CustomerId
    {
        get;
        set;
    }

    public string CustomerUrl
    {
        get;
        set;
    }

    public string CustomerName
    {
        get;
        set;
    }

    public uint LoanFundingQueueId
    {
        get;
        set;
    }

    public DateTime FundingQueueCreationDate
    {
        get;
        set;
    }

    public string FundingQueueCreationDateDisplay
    {
        get;
        set;
    }

    public uint FundingQueueStatus
    {
        get;
        set;
    }

    public DateTime? FundingQueueStatusDate
    {
        get;
        set;
    }

    public string FundingQueueStatusDateDisplay
    {
        get;
        set;
    }

    public string FundingQueueStatusText
    {
        get;
        set;
    }

    public DateTime FundingQueueStatusUpdateDate
    {
        get;
        set;
    }

    public decimal DisbursementAmount
    {
        get;
        set;
    }

    public string DisbursementAmountDisplay
    {
        get;
        set;
    }

    public FundingQueueStatus[] FundingQueueStatuses
    {
        get;
        set;
    }

    public bool DisbursementNeeded
    {
        get;
        set;
    }

    public bool IsSelected
    {
        get;
        set;
    }

    /// <summary>
    /// Treats the status as a bit mask and keeps every catalogue entry whose id bits are all set in
    /// it, sorted by id. For example, status 5 with ids 1, 2 and 4 keeps 1 and 4. An entry with id
    /// 0 always matches.
    /// </summary>
    private static FundingQueueStatus[] GetFundingQueueStatuses(uint fundingQueueStatus, FundingQueueStatus[] fundingQueueStatuses)
    {
        return fundingQueueStatuses
            .Where(x => (fundingQueueStatus & x.FundingQueueStatusId) == x.FundingQueueStatusId)
            .OrderBy(x => x.FundingQueueStatusId)
            .ToArray();
    }

    /// <summary>
    /// Produces localized names joined in id order, such as "A, C".
    /// </summary>
    private static string BuildFundingQueueStatusDisplay(FundingQueueStatus[] fundingQueueStatuses, IStringLocalizer stringLocalizer)
    {
        return string.Join(", ", fundingQueueStatuses.Select(x => stringLocalizer[x.LocalizationToken]));
    }
}
