/*
 * Holds the signed-in user's session state in memory: user info, menu, company messages, style
 * preferences and color mode, plus the product URL, API key and auth token used for every later
 * profile request. SetUserData loads most of this in one provider call, then applies color mode
 * and CSS variables through the JavaScript bridge. SetUser is a smaller setup that loads only the
 * user and user name. Methods that call the profile provider use the stored URL, key and token, so
 * one setup call must run first, and UpdateAuthentication swaps the token for later calls.
 */
using Microsoft.IdentityModel.Tokens;
using System;
using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;
using System.Net.Http;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Zenlaria.App.Components.Models;
using Zenlaria.App.Components.Services;
using Zenlaria.App.Lms.Providers;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Shared.Api.Models.User;

namespace Zenlaria.App.Lms.Services
{
    public class UserService : IUserService
    {
        private readonly ProfileProvider ProfileProvider;
        private readonly AppJavascript AppJavascript;
        private User User { get; set; }
        private string UserName { get; set; }
        private List<DrawerItem> Menu { get; set; }
        private List<CompanyMessage> CompanyMessages { get; set; }
        private List<LmsStylePreference> StylePreferences { get; set; }
        private string ProductUrl { get; set; }
        private string ApiKey { get; set; }
        private string AuthToken { get; set; }
        private string ColorMode { get; set; }
        private Version AssemblyVersion { get; set; }
        private JwtSecurityTokenHandler JwtHandler { get; set; }

        public UserService(ProfileProvider profileProvider, AppJavascript appJavascript)
        {
            this.ProfileProvider = profileProvider;
            this.AppJavascript = appJavascript;
            this.JwtHandler = new JwtSecurityTokenHandler();
        }

        public async Task SetUser(string productUrl, string apiKey, string authToken)
        {
            this.User = await this.ProfileProvider.GetUserSystemInfo(productUrl, apiKey, authToken);
            this.UserName = await this.AppJavascript.GetUsername();
            this.ProductUrl = productUrl;
            this.ApiKey = apiKey;
            this.AuthToken = authToken;
            // Read from the entry assembly during setup; GetAssemblyVersion reads it lazily if
            // setup has not run.
            this.AssemblyVersion = Assembly.GetEntryAssembly().GetName().Version;
        }

        public async Task SetUserName(string userName)
        {
            this.UserName = userName;
        }

        public async Task SetNavMenu(string cultureName)
        {
            this.Menu = await this.ProfileProvider.GetNavMenuConfig(cultureName, this.ProductUrl, this.ApiKey, this.AuthToken);
        }

        public async Task SetCompanyMessages()
        {
            this.CompanyMessages = await this.ProfileProvider.GetSystemMessage(this.ProductUrl, this.ApiKey, this.AuthToken);
        }

        public async Task<User> GetUser()
        {
            return User;
        }

        public async Task<string> GetUserName()
        {
            return UserName;
        }

        public async Task<List<DrawerItem>> GetNavMenu()
        {
            return Menu;
        }

        public async Task<List<CompanyMessage>> GetCompanyMessages()
        {
            return CompanyMessages;
        }

        /// <summary>
        /// Groups are cached on the User object itself, so a refresh is visible to anyone holding
        /// that User. Either forceRefresh or a missing list triggers a fetch, whose result replaces
        /// the cached list.
        /// </summary>
        public async Task<List<GroupDomain>> GetUserGroups(bool forceRefresh, CancellationToken cancellationToken = default)
        {
            if (forceRefresh || this.User.Groups == null)
            {
                var groups = await ProfileProvider.GetUserGroupDomains(this.ProductUrl, this.ApiKey, this.AuthToken, cancellationToken);
                this.User.Groups = groups;
                return groups;
            }
            else
            {
                return User.Groups;
            }
        }

        public async Task SetLmsStylePreferences()
        {
            // Preferences are fetched only when none are held, so no request is made when
            // SetUserData has already supplied them.
            if(StylePreferences is null)
                StylePreferences = await this.ProfileProvider.GetLmsStylePreferences(ProductUrl, ApiKey, AuthToken);

            string css = ":root { ";

            // When no preferences exist, no stylesheet is built or sent.
            if (StylePreferences != null)
            {
                // Find returns null for a missing TypeId, so a missing type is skipped like an
                // empty value.
                if (!String.IsNullOrWhiteSpace(this.StylePreferences.Find(x => x.TypeId == (uint)LmsStylePreferenceType.Color1)?.Value))
                {
                    css += "--color-1: " + this.StylePreferences.Find(x => x.TypeId == (uint)LmsStylePreferenceType.Color1).Value + "; ";
                }
                if (!String.IsNullOrWhiteSpace(this.StylePreferences.Find(x => x.TypeId == (uint)LmsStylePreferenceType.Color2)?.Value))
                {
                    // Color2 feeds two variables. For a value such as "rgb(10, 20, 30)",
                    // --nav-color gets the bare channels "10, 20, 30" by stripping "rgb(" and ")",
                    // while --color-2 keeps the full "rgb(10, 20, 30)". A value not in rgb() form
                    // passes through unchanged.
                    string navColorStyle = this.StylePreferences.Find(x => x.TypeId == (uint)LmsStylePreferenceType.Color2).Value;
                    css += "--nav-color: " + navColorStyle.Replace("rgb(", string.Empty).Replace(")", string.Empty) + "; ";
                    css += "--color-2: " + this.StylePreferences.Find(x => x.TypeId == (uint)LmsStylePreferenceType.Color2).Value + "; ";
                }
                if (!String.IsNullOrWhiteSpace(this.StylePreferences.Find(x => x.TypeId == (uint)LmsStylePreferenceType.Color3)?.Value))
                {
                    css += "--color-3: " + this.StylePreferences.Find(x => x.TypeId == (uint)LmsStylePreferenceType.Color3).Value + "; ";
                }

                css += "}";

                // The whole :root rule, such as ":root { --color-1: #fff; }", is handed to the
                // JavaScript bridge in one call.
                await this.AppJavascript.SetStyles(css);
            }

        }

        public async Task<List<LmsStylePreference>> GetLmsStylePreferences()
        {
            return this.StylePreferences;
        }

        public async Task SaveLmsStylePreferences(List<LmsStylePreference> preferences)
        {
            await this.ProfileProvider.SaveLmsStylePreferences(ProductUrl, ApiKey, AuthToken, preferences);
        }

        public async Task SetPreference(string name, string value)
        {
            var pref = await this.ProfileProvider.SetPreference(ProductUrl, ApiKey, AuthToken, name, value);
            // Only the "Color Mode" preference updates the cached color mode; other names are
            // saved without touching local state.
            if (pref.Name == "Color Mode")
            {
                this.ColorMode = pref.Value;
            }
        }

        public async Task<UserPreference> GetPreference(string name)
        {
            var pref = await this.ProfileProvider.GetPreference(ProductUrl, ApiKey, AuthToken, name);
            // A missing preference is treated as "Light", the default color mode.
            if (pref == null)
            {
                pref = new UserPreference();
                pref.Value = "Light";
                
            }

            this.ColorMode = pref.Value;

            return pref;
        }

        public string GetColorMode()
        {
            return ColorMode;
        }

        public Version GetAssemblyVersion()
        {
            if (this.AssemblyVersion is null)
                this.AssemblyVersion = Assembly.GetEntryAssembly().GetName().Version;

            return this.AssemblyVersion;
        }

        public async Task SetUserData(string productUrl, string apiKey, string authenticationToken, string cultureName)
        {

            this.ProductUrl = productUrl;
            this.ApiKey = apiKey;
            this.AuthToken = authenticationToken;
            
            // One provider call returns the user, menu, messages, style preferences and the "Color
            // Mode" preference.
            var data = await this.ProfileProvider.GetUserData(productUrl, apiKey, authenticationToken, cultureName, "Color Mode");

            
            this.User = data.User;
            this.Menu = data.Menu;
            this.CompanyMessages = data.CompanyMessages;
            this.StylePreferences = data.LmsStylePreferences;

            var pref = data.UserPreference;
            // As in GetPreference, a missing stored color mode falls back to "Light".
            if (pref == null)
            {
                pref = new UserPreference();
                pref.Value = "Light";
            }
            this.ColorMode = pref.Value;

            this.UserName = await this.AppJavascript.GetUsername();

            // Color mode is applied before styles. SetLmsStylePreferences then finds
            // StylePreferences already set, so it only builds and sends the CSS.
            await this.AppJavascript.SetColorMode(pref.Value);

            await this.SetLmsStylePreferences();
        }

        /// <summary>
        /// Later profile calls and the expiry check use the new token; the cached user data is not
        /// reloaded.
        /// </summary>
        public void UpdateAuthentication(string authenticationToken)
        {
            this.AuthToken = authenticationToken;
        }

        public int GetUserIdleTimeout()
        {
            // Returns zero when no user is loaded.
            if(this.User != null)
            {
                return this.User.IdleTimeout;
            }
            return 0;
        }

        public DateTime GetUserSessionExpirationUtc()
        {
            // Without a token, the session counts as expiring now.
            if (string.IsNullOrEmpty(this.AuthToken))
            {
                return DateTime.UtcNow;
            }

            // ReadJwtToken only parses the token and does not check its signature. ValidTo is the
            // UTC time from its exp claim, or DateTime.MinValue when there is none. A malformed
            // token throws here.
            var token = this.JwtHandler.ReadJwtToken(AuthToken);

            return token.ValidTo;
        }

        public async Task<string> GetCulture()
        {
            return await this.AppJavascript.GetCulture();
        }


    }
}
