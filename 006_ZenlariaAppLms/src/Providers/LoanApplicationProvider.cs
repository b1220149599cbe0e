/*
 * Wraps the remote application API as async HTTP calls built with Flurl string extensions. Each
 * request starts from the session's related-products API url and carries the session api key in an
 * x-api-key header. Callers are authorised by bearer token in one of three ways: attached only
 * when the session is authenticated, always attached, or never attached. Responses are read as
 * JSON into the shared API models. Because the injected SessionContext is read anew on every call,
 * a token or url that changes between calls is picked up by the next request.
 */
using Flurl.Http;
using Microsoft.AspNetCore.Http;
using System.Threading;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Lms.Core;
using Zenlaria.Shared.Api.Models.Application;
using Zenlaria.Shared.Api.Models.Application.V2;
using Zenlaria.Shared.Api.Models.CustomerPortal.Loan;

namespace Zenlaria.App.Lms.Providers;

/// <summary>
/// All the shared state is the session context. No method here checks the order in which calls are
/// made.
/// </summary>
public class LoanApplicationProvider(SessionContext sessionContext) : ILoanApplicationProvider
{
    /// <summary>
    /// Throws at construction when no session context is supplied, so the methods never need their
    /// own null checks on it.
    /// </summary>
    private readonly SessionContext sessionContext = sessionContext ?? throw new ArgumentNullException(nameof(sessionContext));

    /// <summary>
    /// Builds /api/application/{id}/eligibility/checkeligibility. Flurl keeps exactly one '/'
    /// between segments, so the leading slash in "/api/application" does not double up.
    /// </summary>
    public async Task<CustomerEligibilityResponse> CheckCustomerEligibility(Guid applicationId, CancellationToken cancellation)
    {
        var request = sessionContext.RelatedProducts.ApiUrl.WithHeader("x-api-key", sessionContext.ApiKey).AppendPathSegment("/api/application").AppendPathSegment(applicationId).AppendPathSegments("eligibility", "checkeligibility");

        // Anonymous callers still reach the endpoint with the api key alone. The token is added
        // only once the session reports it is authenticated.
        if (sessionContext.IsAuthenticated)
        {
            request = request.WithOAuthBearerToken(sessionContext.AuthenticationToken);
        }

        return await request.GetJsonAsync<CustomerEligibilityResponse>(cancellation);
    }

    /// <summary>
    /// Returns the unsigned number read from the JSON body. A non-success status surfaces as an
    /// exception from Flurl rather than as a default value.
    /// </summary>
    public async Task<uint> CheckForRefinanceLoan(Guid applicationId, CancellationToken cancellation)
    {
        var request = sessionContext.RelatedProducts.ApiUrl.WithHeader("x-api-key", sessionContext.ApiKey).AppendPathSegment("api/customerportal/refinance/checkForLoan").AppendPathSegment(applicationId);

        if (sessionContext.IsAuthenticated)
        {
            request = request.WithOAuthBearerToken(sessionContext.AuthenticationToken);
        }

        return await request.GetJsonAsync<uint>();
    }

    /// <summary>
    /// Every input goes into the URL path in a fixed order: customer, store, purpose, then amount.
    /// The body is an empty JSON object. The bearer token is sent whether or not the session is
    /// authenticated.
    /// </summary>
    public async Task<ApplicationInitialSubmitResponseModel> CreateApplicationForLmsUser(uint customerId, uint storeId, uint purposeOfLoan, decimal loanAmount, CancellationToken cancellation)
    {
        return await sessionContext.RelatedProducts.ApiUrl.WithHeader("x-api-key", sessionContext.ApiKey)
            .WithOAuthBearerToken(sessionContext.AuthenticationToken)
            .AppendPathSegment("api/Lms/Customer/Application")
            .AppendPathSegment(customerId)
            .AppendPathSegment(storeId)
            .AppendPathSegment(purposeOfLoan)
            .AppendPathSegment(loanAmount)
            .PostJsonAsync(new { }, cancellation)
            .ReceiveJson<ApplicationInitialSubmitResponseModel>();
    }

    /// <summary>
    /// Unlike the read methods guarded by IsAuthenticated, this one always attaches the bearer
    /// token.
    /// </summary>
    public async Task<CustomerExistsResponse> CustomerExists(Guid applicationId, CancellationToken cancellation)
    {
        return await sessionContext.RelatedProducts.ApiUrl.WithHeader("x-api-key", sessionContext.ApiKey).WithOAuthBearerToken(sessionContext.AuthenticationToken).AppendPathSegment("/api/application").AppendPathSegment(applicationId).AppendPathSegment("customer/exists").GetJsonAsync<CustomerExistsResponse>(cancellation);
    }

    public async Task<ApplicationModel> GetApplication(Guid applicationId, CancellationToken cancellation)
    {
        var request = sessionContext.RelatedProducts.ApiUrl.WithHeader("x-api-key", sessionContext.ApiKey).AppendPathSegment("/api/application").AppendPathSegment(applicationId);

        if (sessionContext.IsAuthenticated)
        {
            request = request.WithOAuthBearerToken(sessionContext.AuthenticationToken);
        }

        return await request.GetJsonAsync<ApplicationModel>(cancellation);
    }

    /// <summary>
    /// Checks that the api url is present before building the request, which none of the other
    /// methods do. It sends only the api key and never a bearer token.
    /// </summary>
    public async Task<ApplicationConfiguration> GetApplicationConfiguration(Guid applicationId, CancellationToken cancellation)
    {
        var apiUrl = sessionContext.RelatedProducts.ApiUrl;
        var apiKey = sessionContext.ApiKey;

        // A null or empty base url ends the call here with a plain Exception instead of a
        // malformed request.
        if (string.IsNullOrEmpty(apiUrl))
        {
            throw new Exception("Unable to determine api url to get the application configuration.");
        }

        return await apiUrl.WithHeader("x-api-key", apiKey)
            .AppendPathSegment("/api/application")
            .AppendPathSegment(applicationId)
            .AppendPathSegment("configuration")
            .GetJsonAsync<ApplicationConfiguration>(cancellation);
    }

    public async Task<ApplicationModelV2> GetApplicationV2(Guid applicationId, CancellationToken cancellation)
    {
        var request = sessionContext.RelatedProducts.ApiUrl.WithHeader("x-api-key", sessionContext.ApiKey).AppendPathSegment("/api/application/v2").AppendPathSegment(applicationId);

        if (sessionContext.IsAuthenticated)
        {
            request = request.WithOAuthBearerToken(sessionContext.AuthenticationToken);
        }

        return await request.GetJsonAsync<ApplicationModelV2>(cancellation);
    }

    /// <summary>
    /// The result is nullable, so a JSON null body comes back as null rather than zero.
    /// </summary>
    public async Task<uint?> GetApplicationVersion(Guid applicationId, CancellationToken cancellation)
    {
        return await sessionContext.RelatedProducts.ApiUrl.WithHeader("x-api-key", sessionContext.ApiKey).WithOAuthBearerToken(sessionContext.AuthenticationToken).AppendPathSegment("/api/application").AppendPathSegment(applicationId).AppendPathSegment("Version").GetJsonAsync<uint?>(cancellation);
    }

    /// <summary>
    /// Only the calendar date of lastPayDate is sent, formatted as year-month-day, so any time of
    /// day is dropped. The pay frequency id and that date become path segments before "Matches". No
    /// bearer token is sent.
    /// </summary>
    public async Task<bool> GetDateMatchesPayFrequency(uint payFrequencyId, DateTime lastPayDate, CancellationToken cancellation)
    {
        return await sessionContext.RelatedProducts.ApiUrl.WithHeader("x-api-key", sessionContext.ApiKey).AppendPathSegment("api/CustomerPortal/Company/PayFrequencies").AppendPathSegment(payFrequencyId).AppendPathSegment("Matches").AppendPathSegment(lastPayDate.ToString("yyyy-MM-dd")).GetJsonAsync<bool>(cancellation);
    }

    /// <summary>
    /// Asks for the signed-in customer's latest application. A JSON null body yields null, meaning
    /// there is no existing application.
    /// </summary>
    public async Task<Guid?> GetExistingApplicationId(CancellationToken cancellation)
    {
        return await sessionContext.RelatedProducts.ApiUrl.WithHeader("x-api-key", sessionContext.ApiKey).WithOAuthBearerToken(sessionContext.AuthenticationToken).AppendPathSegment("/api/customerportal/customer/application/latest").GetJsonAsync<Guid?>(cancellation);
    }

    /// <summary>
    /// Takes no cancellation token, so the request cannot be cancelled by the caller.
    /// </summary>
    public async Task<LoanResponse?> GetLoanDetails(uint loanId)
    {
        var request = sessionContext.RelatedProducts.ApiUrl.WithHeader("x-api-key", sessionContext.ApiKey).AppendPathSegment("api/customerportal/Loans").AppendPathSegment(loanId);

        if (sessionContext.IsAuthenticated)
        {
            request = request.WithOAuthBearerToken(sessionContext.AuthenticationToken);
        }

        return await request.GetJsonAsync<LoanResponse?>();
    }

    /// <summary>
    /// Builds /api/application/{id}/customer/HasPreQualSubmitted and reads a JSON boolean.
    /// </summary>
    public async Task<bool> HasPreQualDataSubmitted(Guid applicationId, CancellationToken cancellation)
    {
        return await sessionContext.RelatedProducts.ApiUrl.WithHeader("x-api-key", sessionContext.ApiKey).WithOAuthBearerToken(sessionContext.AuthenticationToken).AppendPathSegment("/api/application").AppendPathSegment(applicationId).AppendPathSegment("customer").AppendPathSegment("HasPreQualSubmitted").GetJsonAsync<bool>(cancellation);
    }

    /// <summary>
    /// Never throws to the caller. Every failure is turned into a response model, so callers must
    /// check IsError instead of catching.
    /// </summary>
    public async Task<ApplicationInitialSubmitResponseModel> InitialSubmit(Guid applicationId, CancellationToken cancellation)
    {
        var apiUrl = sessionContext.RelatedProducts.ApiUrl;

        try
        {
            // Posts an empty string body and always sends the bearer token.
            return await apiUrl.WithHeader("x-api-key", sessionContext.ApiKey).WithOAuthBearerToken(sessionContext.AuthenticationToken).AppendPathSegment("/api/application").AppendPathSegment(applicationId).AppendPathSegment("initialSubmit").PostAsync(new StringContent(string.Empty), cancellation).ReceiveJson<ApplicationInitialSubmitResponseModel>();
        }
        catch (Exception ex)
        {
            return new ApplicationInitialSubmitResponseModel { IsError = true, ErrorMessage = ex.Message.ToString() };
        }
    }

    /// <summary>
    /// The QR code travels as a path segment under /api/application/qrcodes. No bearer token is
    /// sent.
    /// </summary>
    public async Task<bool> IsValidQrCode(string qrCode, CancellationToken cancellation)
    {
        return await sessionContext.RelatedProducts.ApiUrl.WithHeader("x-api-key", sessionContext.ApiKey).AppendPathSegment("/api/application").AppendPathSegment("qrcodes").AppendPathSegment(qrCode).GetJsonAsync<bool>(cancellation);
    }

    /// <summary>
    /// Creates the application from the posted model and returns the new id the server assigns. No
    /// bearer token is sent.
    /// </summary>
    public async Task<Guid> NewApplication(ApplicationModel application, CancellationToken cancellation)
    {
        return await sessionContext.RelatedProducts.ApiUrl.WithHeader("x-api-key", sessionContext.ApiKey).AppendPathSegment("/api/application").PostJsonAsync(application, cancellation).ReceiveJson<Guid>();
    }

    public async Task<Guid> NewApplicationV2(ApplicationModelV2 applicationV2, string qrCode, CancellationToken cancellation)
    {
        var request = sessionContext.RelatedProducts.ApiUrl.WithHeader("x-api-key", sessionContext.ApiKey).AppendPathSegment("/api/application").AppendPathSegment("v2").AppendPathSegment("Create");
        // The qr query parameter is added only for a non-blank code. For example, "abc" gives
        // .../v2/Create?qr=abc, while null or spaces leave the url bare.
        if (!string.IsNullOrWhiteSpace(qrCode))
        {
            request = request.SetQueryParam("qr", qrCode);
        }
        return await request.PostJsonAsync(applicationV2, cancellation).ReceiveJson<Guid>();
    }

    /// <summary>
    /// Starts an application for the authenticated customer from an empty JSON object, so the
    /// server works from the token alone. Returns the new id.
    /// </summary>
    public async Task<Guid> NewReturningApplication(CancellationToken cancellation)
    {
        return await sessionContext.RelatedProducts.ApiUrl.WithHeader("x-api-key", sessionContext.ApiKey).WithOAuthBearerToken(sessionContext.AuthenticationToken).AppendPathSegment("/api/customerportal/customer/application").PostJsonAsync(new { }, cancellation).ReceiveJson<Guid>();
    }

    /// <summary>
    /// Posts the full model to the same path GetApplication reads from. It never attaches a bearer
    /// token.
    /// </summary>
    public async Task SaveApplication(Guid applicationId, ApplicationModel application, CancellationToken cancellation)
    {
        await sessionContext.RelatedProducts.ApiUrl.WithHeader("x-api-key", sessionContext.ApiKey).AppendPathSegment("/api/application").AppendPathSegment(applicationId).PostJsonAsync(application, cancellation);
    }

    /// <summary>
    /// Saves to /api/application/v2/{id}, attaching the token only when the session is
    /// authenticated, like GetApplicationV2.
    /// </summary>
    public async Task SaveApplicationV2(Guid applicationId, ApplicationModelV2 applicationV2, CancellationToken cancellation)
    {
        var request = sessionContext.RelatedProducts.ApiUrl.WithHeader("x-api-key", sessionContext.ApiKey).AppendPathSegment("/api/application").AppendPathSegment("v2").AppendPathSegment(applicationId);
        if (sessionContext.IsAuthenticated)
        {
            request = request.WithOAuthBearerToken(sessionContext.AuthenticationToken);
        }
        await request.PostJsonAsync(applicationV2, cancellation);
    }

    /// <summary>
    /// The whole route goes in one interpolated segment. Section 3 and borrower 1, for instance,
    /// give /api/application/{id}/consents/section/3/borrower/1/select. The body is the JSON array
    /// of consent ids.
    /// </summary>
    public async Task SaveSelectedConsents(Guid applicationId, uint sectionTypeId, uint borrowerNumber, uint[] selectedConsentIds, CancellationToken cancellation)
    {
        var request = sessionContext.RelatedProducts.ApiUrl
            .WithHeader("x-api-key", sessionContext.ApiKey)
            .AppendPathSegment($"/api/application/{applicationId}/consents/section/{sectionTypeId}/borrower/{borrowerNumber}/select");
        if (sessionContext.IsAuthenticated)
        {
            request = request.WithOAuthBearerToken(sessionContext.AuthenticationToken);
        }
        await request.PostJsonAsync(selectedConsentIds, cancellation);
    }

    public async Task SendDecisionEmail(Guid applicationId, CancellationToken cancellation)
    {
        var request = new EmailDecisionRequest();
        var customerPortalUrl = sessionContext.RelatedProducts.BlazorCustomerPortalUrl;
        // A null portal url is replaced by "n/a" so LinkUrl always holds a value. An empty string
        // is not null and is sent unchanged.
        if (customerPortalUrl != null)
        {
            request.LinkUrl = customerPortalUrl;
        }
        else
        {
            request.LinkUrl = "n/a";
        }

        var apiRequest = sessionContext.RelatedProducts.ApiUrl
            .WithHeader("x-api-key", sessionContext.ApiKey)
            .AppendPathSegment("/api/application")
            .AppendPathSegment(applicationId)
            .AppendPathSegment("decision/email");

        if (sessionContext.IsAuthenticated)
        {
            apiRequest = apiRequest.WithOAuthBearerToken(sessionContext.AuthenticationToken);
        }

        await apiRequest.PostJsonAsync(request, cancellation);
    }

    /// <summary>
    /// Triggers the customer sync for the application with an empty string body. The response is
    /// not read.
    /// </summary>
    public async Task Sync(Guid applicationId, CancellationToken cancellation)
    {
        var request = sessionContext.RelatedProducts.ApiUrl.WithHeader("x-api-key", sessionContext.ApiKey).AppendPathSegment("/api/application").AppendPathSegment(applicationId).AppendPathSegment("customer/sync");
        if (sessionContext.IsAuthenticated)
        {
            request = request.WithOAuthBearerToken(sessionContext.AuthenticationToken);
        }
        await request.PostAsync(new StringContent(string.Empty), cancellation);
    }

    /// <summary>
    /// Always sends the bearer token, so the check applies to the signed-in customer.
    /// </summary>
    public async Task<bool> VerifyApplicationAccess(Guid applicationId, CancellationToken cancellation)
    {
        return await sessionContext.RelatedProducts.ApiUrl.WithHeader("x-api-key", sessionContext.ApiKey).WithOAuthBearerToken(sessionContext.AuthenticationToken).AppendPathSegment("/api/customerportal/customer/application").AppendPathSegment(applicationId).AppendPathSegment("verify").GetJsonAsync<bool>(cancellation);
    }

    public async Task WithdrawApplication(Guid applicationId, CancellationToken cancellation)
    {
        // Flurl merges the leading slash of "/withdraw" with the preceding separator, giving
        // /api/application/{id}/withdraw.
        var request = sessionContext.RelatedProducts.ApiUrl.WithHeader("x-api-key", sessionContext.ApiKey).AppendPathSegment("/api/application").AppendPathSegment(applicationId).AppendPathSegment("/withdraw");
        if (sessionContext.IsAuthenticated)
        {
            request = request.WithOAuthBearerToken(sessionContext.AuthenticationToken);
        }

        // The body is the application id itself serialized as JSON, repeating the id already in
        // the path.
        await request.PostJsonAsync(applicationId, cancellation);
    }
}
