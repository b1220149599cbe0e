/*
 * Builds a status tooltip for a customer vehicle from its sold, repossessed and out-for-repo
 * markers, keeping the one whose date is latest and appending that date.
 */
using Zenlaria.Shared.Api.Models.Customer;

namespace Zenlaria.App.Components.Customer.Vehicle;

public class CustVehicleLibrary
{
    public string GetStatusTooltip(CustomerVehicle item)
    {
        string status = string.Empty;
        bool sold = false;
        bool repoed = false;
        bool outForRepo = false;
        if (item.SoldTtlId > 0)
        {
            sold = true;
        }
        if (item.RepoTransId > 0)
        {
            repoed = true;
        }
        if (item.OutForRepoTransId is > 0)
        {
            outForRepo = true;
        }
        // Max over nullable DateTime values skips nulls, so this is the latest of whichever dates
        // are set.
        var maxDate = new DateTime?[]
        {
            item.UpdatedDate, item.RepoDate, item.OutForRepoDate
        }.Max();
        if (sold || repoed || outForRepo)
        {
            if (sold)
            {
                status = "Sold";
                // When this date is the latest, the other flags are cleared so the later blocks
                // cannot overwrite this status.
                if (item.UpdatedDate == maxDate)
                {
                    status += ": " + item.UpdatedDate; 
                    repoed = false;
                    outForRepo = false;
                }
            }
            if (outForRepo)
            {
                status = "Out For Repo";
                if (item.OutForRepoDate == maxDate)
                {
                    status += ": " + item.OutForRepoDate;
                    sold = false;
                    repoed = false;
                }
            }
            // This block is checked last, so a repo flag overrides earlier text unless a prior
            // block cleared it; for example, sold and repoed with RepoDate latest gives "Repoed: "
            // plus RepoDate.
            if (repoed)
            {
                status = "Repoed";
                if (item.RepoDate == maxDate)
                {
                    status += ": " + item.RepoDate;
                    sold = false;
                    outForRepo = false;
                }
            }
        }
        else
        {
            // Reached only when none of the three ids is positive.
            status = "No status";
        }

        return status;
    }
}
