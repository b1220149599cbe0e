/*
 * Asks the remote API to validate an email address for a given store and customer. The request
 * carries the session's API key and bearer token and sends the three values as query parameters on
 * a POST with no body. The JSON reply is read into a validation result, and no errors are caught
 * here.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Flurl;
using Flurl.Http;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Lms.Core;
using Zenlaria.Shared.Api.Models.Communication;

namespace Zenlaria.App.Lms.Providers;

public class CommunicationProvider : ICommunicationProvider
{
	private readonly SessionContext sessionContext;

	public CommunicationProvider(SessionContext sessionContext)
	{
		this.sessionContext = sessionContext ?? throw new ArgumentNullException(nameof(sessionContext));
	}

	public async Task<EmailValidationResult> ValidateEmail(
		uint storeId, 
		uint customerId, 
		string emailAddress)
	{
		return await sessionContext.RelatedProducts.ApiUrl
			.WithHeader("x-api-key", sessionContext.ApiKey)
			.WithHeader("Authorization", $"Bearer {sessionContext.AuthenticationToken}")
			.AppendPathSegment($"api/communication/email/validate")
			.SetQueryParam("storeId", storeId)
			.SetQueryParam("customerId", customerId)
			.SetQueryParam("emailAddress", emailAddress)
			.PostAsync()
			.ReceiveJson<EmailValidationResult>();
	}
}
