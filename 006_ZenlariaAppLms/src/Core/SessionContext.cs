/*
 * Holds the login state for one browser session: the JWT, a session id, the culture, the related
 * product URLs and the customer portal configuration. Prepare must run first, because
 * PrepareUserContext passes relatedProducts.ApiUrl to the user service along with the token it
 * reads from browser storage through AppJavascript. The token lives both in the field here and in
 * browser storage. CompleteLogin, ClearLogin and UpdateSession write to both, and UpdateSession
 * also passes the token to the user service. Reading AuthenticationToken or
 * AuthenticationExpiration without a live token raises OnSessionExpired, so these getters have
 * side effects that subscribers see.
 */
using System;
using System.IdentityModel.Tokens.Jwt;
using System.Threading.Tasks;
using Zenlaria.App.Components.Instrumentation;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Components.Services;
using Zenlaria.Shared.Api.Models.Configuration;
using Zenlaria.Shared.Api.Models.CustomerPortal.Customer;

namespace Zenlaria.App.Lms.Core
{
    #pragma warning disable 67

    public class SessionContext
    {
        private readonly AppJavascript appJavascript;
        private readonly ITracker tracker;
        private readonly IUserService userService;
        private readonly IProductsProvider productsProvider;

        /// <summary>
        /// Null until Prepare has awaited PrepareProductUrls, and PrepareUserContext dereferences
        /// it, so that order must hold.
        /// </summary>
        private Zenlaria.Shared.Api.Models.System.RelatedProducts relatedProducts = null;
        /// <summary>
        /// A null value means no token has been loaded or an expired one was dropped. ClearLogin
        /// stores an empty string instead, and IsNullOrEmpty treats both as logged out.
        /// </summary>
        private string authenticationToken = null;
        private string sessionId = null;
        private string cultureName = null;
        private CustomerProfile customer;

        /// <summary>
        /// True until SetForceLanguage is first called.
        /// </summary>
        private bool forceLanguage = true; //feature always at true at time of work item for now

        private ClientConfigurationModel cpConfiguration;


        public SessionContext(
            AppJavascript appJavascript,
            ITracker tracker,
            IUserService userService,
            IProductsProvider productsProvider)
        {
            this.appJavascript = appJavascript ?? throw new ArgumentNullException(nameof(appJavascript));
            this.tracker = tracker ?? throw new ArgumentNullException(nameof(tracker));
            this.userService = userService ?? throw new ArgumentNullException(nameof(userService));
            this.productsProvider = productsProvider ?? throw new ArgumentNullException(nameof(productsProvider));
        }

        /// <summary>
        /// Raised on every SetForceLanguage call, even when the flag keeps its value.
        /// </summary>
        public event EventHandler<EventArgs> OnForceLanguageChanged;

        /// <summary>
        /// When the session has expired because the database no longer recognizes it
        /// </summary>
        public event EventHandler<System.EventArgs> OnSessionExpired;

        public string SessionId => sessionId;

        public bool ForceLanguage => this.forceLanguage;

        /// <summary>
        /// Reading this can clear the token. A non-blank token whose expiry is at or before now is
        /// set to null and OnSessionExpired fires, so a token that expired one second ago returns
        /// null with one event. A blank token also fires the event and is returned unchanged.
        /// </summary>
        public string AuthenticationToken
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(authenticationToken))
                {
                    if (AuthenticationExpiration <= DateTime.UtcNow)
                    {
                        authenticationToken = null;
                        SetSessionExpired();
                    }
                }
                else
                    SetSessionExpired();

                return authenticationToken;
            }
        }

        /// <summary>
        /// Decoded from the token's exp claim without validating its signature. With no token it
        /// raises OnSessionExpired and returns the current time, so callers that compare the result
        /// with now treat it as already expired.
        /// </summary>
        public DateTime AuthenticationExpiration
        {
            get
            {
                if(!string.IsNullOrEmpty(authenticationToken))
                    return GetJwtExpiration(authenticationToken);

                SetSessionExpired();
                return DateTime.UtcNow;
            }
        }

        /// <summary>
        /// True for any non-empty token, including an expired one, because unlike
        /// AuthenticationToken it does not check the expiry.
        /// </summary>
        public bool IsAuthenticated => !string.IsNullOrEmpty(authenticationToken);

        public string CultureName => cultureName;

        public string ApiKey { get; } = string.Empty; //oops turned off api keys

        public Zenlaria.Shared.Api.Models.System.RelatedProducts RelatedProducts => relatedProducts;

        public ClientConfigurationModel CpConfiguration => cpConfiguration;

        /// <summary>
        /// Generates a new session id on every call, then loads the product URLs before the user
        /// context, which reads them.
        /// </summary>
        public async Task Prepare()
        {
            this.sessionId = Guid.NewGuid().ToString();
            await PrepareProductUrls();
            await PrepareUserContext();
        }

        /// <summary>
        /// Stores the token in memory and in browser storage, and records the user name with the
        /// user service, the browser and the tracker. The token's expiry is not checked here.
        /// </summary>
        public async Task CompleteLogin(uint userId, string userName, string token)
        {
            await userService.SetUserName(userName);
            this.authenticationToken = token;

            await this.appJavascript.SetJwt(authenticationToken);
            await this.appJavascript.SetUsername(userName);

            await tracker.SetUserInformation("lms", userName);
        }

        /// <summary>
        /// Leaves the token as an empty string rather than null and raises no OnSessionExpired
        /// event itself.
        /// </summary>
        public async Task ClearLogin()
        {
            await userService.SetUserName(string.Empty);
            this.authenticationToken = string.Empty;
            await this.appJavascript.SetJwt(this.authenticationToken);
            await this.appJavascript.SetUsername(string.Empty);
        }

        /// <summary>
        /// Any other value, including null or a different casing, turns the flag off.
        /// </summary>
        public void SetForceLanguage(string forceLanguage)
        {
            this.forceLanguage = forceLanguage != null && forceLanguage == "English";
            OnForceLanguageChanged?.Invoke(this, new EventArgs());
        }

        public void SetSessionExpired()
        {
            OnSessionExpired?.Invoke(this, new System.EventArgs());
        }

        public async Task<bool> TryRefreshSession()
        {
            // The token is reloaded from browser storage. The result is true only when a token is
            // present, different from the one in memory (another tab renewed it), and not yet past its expiry.
            string currentAuthToken = authenticationToken;
            await PrepareAuthToken();
            // PrepareAuthToken has already nulled a newly loaded token that is expired, so that
            // case also returns false here.
            if (string.IsNullOrWhiteSpace(authenticationToken) ||
                currentAuthToken == authenticationToken)
                return false; //use can't extend login if there's no login to extend

            var newExpiration = GetJwtExpiration(authenticationToken);
            Console.WriteLine($"New Auth Token Found:  Expiration: {newExpiration}");
            // An expiry exactly equal to now still counts as valid.
            return newExpiration >= DateTime.UtcNow;
        }

        /// <summary>
        /// Returns the expiry of the token now held. For an empty argument the stored token is kept
        /// and OnSessionExpired fires, and the old token's expiry is returned; with no old token
        /// the current time is returned and a second event fires.
        /// </summary>
        public async Task<DateTime> UpdateSession(string token)
        {
            if (!string.IsNullOrEmpty(token))
            {
                await appJavascript.SetJwt(token);
                userService.UpdateAuthentication(token);
                authenticationToken = token;
            }
            else
                SetSessionExpired();

            return AuthenticationExpiration;
        }

        /// <summary>
        /// Overwrites the in-memory token with whatever browser storage holds, blank included,
        /// without raising an event for a blank value. A new token goes through UpdateSession,
        /// which writes it back to storage and to the user service. If that token is already
        /// expired, it is then erased from both storage and memory.
        /// </summary>
        private async Task PrepareAuthToken()
        {
            var priorAuthToken = authenticationToken;
            authenticationToken = await this.appJavascript.GetJwt();
            if (!string.IsNullOrWhiteSpace(authenticationToken))
            {
                if (priorAuthToken == null || priorAuthToken != authenticationToken)
                {
                    await UpdateSession(authenticationToken);
                    Console.WriteLine($"token exp: {AuthenticationExpiration.ToLocalTime()}");
                    userService.UpdateAuthentication(authenticationToken);
                    if (AuthenticationExpiration < DateTime.UtcNow)
                    {
                        await this.appJavascript.SetJwt(string.Empty);
                        authenticationToken = null;
                    }
                }
            }
        }

        /// <summary>
        /// Runs only with a token: it captures the current culture, configures the user service
        /// with the API URL, key, token and culture, and fetches the user. The tracker gets the
        /// logon name only for a user that has a UserId.
        /// </summary>
        private async Task PrepareUserContext()
        {
            await PrepareAuthToken();
            if (!string.IsNullOrWhiteSpace(authenticationToken))
            {
                cultureName = System.Globalization.CultureInfo.CurrentCulture.Name;
                await userService.SetUserData(relatedProducts.ApiUrl, ApiKey, authenticationToken, cultureName);
                var user = await userService.GetUser();
                if (user != null)
                {
                    if (user.UserId.HasValue)
                    {
                        await this.tracker.SetUserInformation("lms", user.LogonName);
                    }
                }
            }
        }

        private async Task PrepareProductUrls()
        {
            this.relatedProducts = await productsProvider.GetProducts();
        }
        /// <summary>
        /// ReadJwtToken throws on a malformed string, and that exception propagates to the calling
        /// getter or method.
        /// </summary>
        private DateTime GetJwtExpiration(string authToken)
        {
            var handler = new JwtSecurityTokenHandler();
            var jwt = handler.ReadJwtToken(authToken);

            return jwt.ValidTo;
        }

        /// <summary>
        /// Stored as given, null included, and exposed through CpConfiguration.
        /// </summary>
        public void SetCustomerPortalConfiguration(ClientConfigurationModel cpConfiguration)
        {
            this.cpConfiguration = cpConfiguration;
        }
    }
}
