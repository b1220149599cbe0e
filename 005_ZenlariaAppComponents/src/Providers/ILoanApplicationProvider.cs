/*
 * Declares the asynchronous contract for loan applications keyed by Guid, in both a first model
 * and a V2 model: creating, reading, saving, syncing, withdrawing and submitting them, plus checks
 * on access, eligibility, QR codes and pay dates. Every member except GetLoanDetails takes a
 * cancellation token, and CreateApplicationForLmsUser defaults it. The interface imposes no call
 * order of its own.
 */
using Zenlaria.Shared.Api.Models.Application;
using Zenlaria.Shared.Api.Models.Application.V2;

namespace Zenlaria.App.Components.Providers
{
    public interface ILoanApplicationProvider
    {
        Task<ApplicationModel> GetApplication(Guid applicationId, CancellationToken cancellation);
        Task<ApplicationModelV2> GetApplicationV2(Guid applicationId, CancellationToken cancellation);

        Task<Guid> NewApplication(ApplicationModel application, CancellationToken cancellation);
        Task<bool> IsValidQrCode(string qrCode, CancellationToken cancellation);
        /// <summary>
        /// Unlike NewApplication, the V2 create also takes a QR code string, the same kind of value
        /// IsValidQrCode checks on its own.
        /// </summary>
        Task<Guid> NewApplicationV2(ApplicationModelV2 applicationV2, string qrCode, CancellationToken cancellation);

        Task<Guid> NewReturningApplication(CancellationToken cancellation);

        /// <summary>
        /// Used for returning customer login flow to get the ID of the most recent application.
        /// </summary>
        Task<Guid?> GetExistingApplicationId(CancellationToken cancellation);

        /// <summary>
        /// The version is nullable, so callers must handle a null result rather than assume a
        /// number.
        /// </summary>
        Task<uint?> GetApplicationVersion(Guid applicationId, CancellationToken cancellation);
        Task<bool> VerifyApplicationAccess(Guid applicationId, CancellationToken cancellation);
        Task SaveApplication(Guid applicationId, ApplicationModel application, CancellationToken cancellation);
        Task SaveApplicationV2(Guid applicationId, ApplicationModelV2 applicationV2, CancellationToken cancellation);
        Task WithdrawApplication(Guid applicationId, CancellationToken cancellation);
        /// <summary>
        /// Selected consent ids are scoped by section type id and borrower number within one
        /// application.
        /// </summary>
        Task SaveSelectedConsents(Guid applicationId, uint sectionTypeId, uint borrowerNumber, uint[] selectedConsentIds, CancellationToken cancellation);
        Task<ApplicationConfiguration> GetApplicationConfiguration(Guid applicationId, CancellationToken cancellation);
        Task Sync(Guid applicationId, CancellationToken cancellation);
        Task<bool> HasPreQualDataSubmitted(Guid applicationId, CancellationToken cancellation);
        Task<ApplicationInitialSubmitResponseModel> InitialSubmit(Guid applicationId, CancellationToken cancellation);
        Task<CustomerExistsResponse> CustomerExists(Guid applicationId, CancellationToken cancellation);
        Task<CustomerEligibilityResponse> CheckCustomerEligibility(Guid applicationId, CancellationToken cancellation);
        Task SendDecisionEmail(Guid applicationId, CancellationToken cancellation);
        /// <summary>
        /// Checks a date against a pay frequency id alone, with no application Guid involved.
        /// </summary>
        Task<bool> GetDateMatchesPayFrequency(uint payFrequencyId, DateTime lastPayDate, CancellationToken cancellation);
        Task<uint> CheckForRefinanceLoan(Guid applicationId, CancellationToken cancellation);
        /// <summary>
        /// Unlike the other members, this one is keyed by a uint loan id instead of an application
        /// Guid, and it takes no cancellation token.
        /// </summary>
        Task<Shared.Api.Models.CustomerPortal.Loan.LoanResponse> GetLoanDetails(uint loanId);
        /// <summary>
        /// Returns the same initial-submit model as InitialSubmit, but starts from a customer,
        /// store, loan purpose and amount instead of an existing application Guid.
        /// </summary>
        Task<ApplicationInitialSubmitResponseModel> CreateApplicationForLmsUser(uint customerId, uint storeId, uint purposeOfLoan, decimal loanAmount, CancellationToken cancellation = default);
    }
}
