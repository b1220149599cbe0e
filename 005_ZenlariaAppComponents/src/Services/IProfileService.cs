/*
 * Declares the customer portal's session and account-recovery contract: authentication state,
 * culture and forced language, feature flags, customer search, and the password-reset steps by
 * text, email and mobile profile. The language and login events let components react when those
 * states change.
 */
using System.Net.Http;
using System.Threading.Tasks;
using System;
using System.Collections.Generic;
using System.Threading;
using Flurl;
using Flurl.Http;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Zenlaria.App.Components.Models;
using Zenlaria.Shared.Api.Models;
using Zenlaria.Shared.Api.Models.CustomerPortal.Customer;
using Zenlaria.Shared.Api.Models.CustomerPortal.PasswordRecovery;
using MethodBase = System.Reflection.MethodBase;

namespace Zenlaria.App.Components.Services
{
    public interface IProfileService
    {
        event EventHandler<EventArgs> OnForceLanguageChanged;
        /// <summary>
        /// Handlers receive plain EventArgs with no login data, so they must call IsAuthenticated
        /// for the new state; NotifyLoginChanged is the public member for raising it.
        /// </summary>
        event EventHandler<EventArgs> OnLoginChanged;
        bool IsAuthenticated();
        void NotifyLoginChanged();
        Task SetCulture(string name);
        Task<string> GetCustomerPortalProductUrl();
        Task<string> GetForceLanguage();
        /// <summary>
        /// Synchronous bool check, separate from the async GetForceLanguage that returns the
        /// language name.
        /// </summary>
        bool ForceLanguage();
        void SetCustomer(CustomerProfile customer);
        Task LogOut();
        Task<bool> GetFeatureFlag(int featureFlagType);
        Task<List<Zenlaria.Shared.Api.Models.CustomerPortal.Customer.CustomerRegistration?>> GetCustomerSearch(CustomerSearchRequest request, CancellationToken cancellationToken);
        /// <summary>
        /// The token is a nullable string, so the call can be made without one.
        /// </summary>
        Task<PasswordRecoveryOptionsResponseModel> GetPasswordRecoveryOptions(string? token, CancellationToken cancellationToken);
        Task<PasswordResetTextAttempt> SendResetTextMessage(string resetToken);
        /// <summary>
        /// isSpanish is a string defaulting to "false", not a bool, so callers pass text.
        /// </summary>
        Task<PasswordRecoveryEmail> SendResetEmail(string resetToken, string verificationPageUrl, string isSpanish = "false");
        Task<string> GetPasswordResetCustomerSearch(string userNameOrEmail, CancellationToken cancellationToken);
        Task<PasswordRecoveryEmailResetVerifyResponseModel> VerifyResetEmail(string emailToken, CancellationToken cancellationToken);
        Task<MobileProfilePasswordResetModel> GetMobileProfile(string guid, CancellationToken cancellationToken);
    }
}
