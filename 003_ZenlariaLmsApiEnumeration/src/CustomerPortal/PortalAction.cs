/*
 * Steps a portal session or token can record, from None at zero through login, account setup,
 * offers and e-sign views or redirects.
 */
namespace Zenlaria.Lms.Api.Enumeration.CustomerPortal
{
    public enum PortalAction : int
    {
        None = 0,
        ExpireToken = 1,
        CancelToken = 2,
        PortalLogin = 3,
        PortalRedirect = 4,
        CreateAccount = 5,
        CreatePassword = 6,
        ViewOffers = 7,
        RedirectOffers = 8,
        ViewESign = 9,
        RedirectESign = 10
    }
}
