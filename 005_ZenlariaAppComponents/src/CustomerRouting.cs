/*
 * Builds the relative URL of a customer page: the new page wins when enabled, otherwise the
 * classic route chosen by the central-servicing flag.
 */
namespace Zenlaria.App.Components;

public static class CustomerRouting
{
    public static string GetCustomerNavigationLink(uint customerId, bool newCustomerPageEnabled,
        bool centralServicingEnabled)
    {
        if (newCustomerPageEnabled)
        {
            return $"/customernew/{customerId}";
        }

        return centralServicingEnabled
            ? $"/classic/customer/view?cid={customerId}"
            : $"/classic/customer/general?action=view&id={customerId}";
    }
}
