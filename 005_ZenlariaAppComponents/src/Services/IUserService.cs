/*
 * Declares the signed-in user's contract: product URL, key and token setup, user name, navigation
 * menu, company messages, style and named preferences, groups, culture, session timing and
 * assembly version. Set methods store data that matching getters return.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Reflection;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Flurl;
using Flurl.Http;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Logging;
using Zenlaria.Shared.Api.Models.User;
using MethodBase = System.Reflection.MethodBase;

namespace Zenlaria.App.Components.Services
{
    public interface IUserService
    {
        /// <summary>
        /// The auth token may be null here but is required in SetUserData.
        /// </summary>
        Task SetUser(string productUrl, string apiKey, string? authToken);
        Task SetUserName(string? userName);
        Task SetNavMenu(string cultureName);
        Task SetCompanyMessages();
        Task<User> GetUser();
        Task<string?> GetUserName();
        Task<List<DrawerItem>> GetNavMenu();
        Task<List<CompanyMessage>> GetCompanyMessages();
        Task SetLmsStylePreferences();
        Task<List<LmsStylePreference>> GetLmsStylePreferences();
        Task SaveLmsStylePreferences(List<LmsStylePreference> preferences);
        Task SetPreference(string name, string? value);
        Task<UserPreference?> GetPreference(string name);
        string GetColorMode();
        Version? GetAssemblyVersion();
        /// <summary>
        /// Takes a culture name, which may be null.
        /// </summary>
        Task SetUserData(string productUrl, string apiKey, string authenticationToken, string? cultureName);
        Task<List<GroupDomain>?> GetUserGroups(bool forceRefresh = false, CancellationToken cancellationToken = default);
        /// <summary>
        /// Synchronous, so the timeout is read from data already held by the service.
        /// </summary>
        int GetUserIdleTimeout();
        DateTime GetUserSessionExpirationUtc();
        /// <summary>
        /// Synchronous replacement of the token, separate from the async setup calls.
        /// </summary>
        void UpdateAuthentication(string authenticationToken);
        Task<string?> GetCulture();
    }
}
