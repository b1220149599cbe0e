/*
 * Fetches vehicle valuation data from a remote HTTP API using the base URL, API key and bearer
 * token held by the shared session context. Each call builds a Flurl request from the session's
 * related-products URL, adds the key header and OAuth token, and reads the JSON reply into a
 * result model. The lookup swallows every exception and returns null, while the VIN call lets
 * errors reach the caller.
 */
using Zenlaria.Shared.Api.Models.BlackBook;
using Flurl;
using Flurl.Http;
using System.Threading;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.App.Lms.Core;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Components.Models;

namespace Zenlaria.App.Lms.Providers;

public class BlackBookProvider : IBlackBookProvider
{
	private readonly SessionContext sessionContext;

	public BlackBookProvider(SessionContext sessionContext) => this.sessionContext = sessionContext;

	public async Task<BlackBookAggregateResult?> BlackBookLookup(string vin, VehicleType vehicleType, uint storeId, uint? stateId, int? mileage, CancellationToken cancellation = default)
	{
		BlackBookLookupRequest request = new()
		{
			Vin = vin,
			Type = vehicleType,
			StoreId = storeId,
			StateId = stateId,
			Mileage = mileage
		};

		try
		{
			return await sessionContext.RelatedProducts.ApiUrl
				.WithHeader("x-api-key", sessionContext.ApiKey)
				.WithOAuthBearerToken(sessionContext.AuthenticationToken)
				.AppendPathSegment("api/appraisal/BlackBookSOAP/BlackBookLookup")
				.SetQueryParams(request)
				.GetJsonAsync<BlackBookAggregateResult>(cancellation);
		}
		catch (System.Exception ex)
		{
			Console.WriteLine("BlackBookLookup: Generic Exception " + ex.ToString());
			// Null stands for any failure, including cancellation and HTTP error statuses, so
			// callers cannot tell an error from a missing result.
			return null;
		}
	}

	public async Task<BlackbookResponse?> GetVehiclesByVin(string vin)
	{
		return await sessionContext.RelatedProducts.ApiUrl
			.WithHeader("x-api-key", sessionContext.ApiKey)
			.WithOAuthBearerToken(sessionContext.AuthenticationToken)
			.AppendPathSegment($"api/appraisal/BlackBookSOAP/PassengerVehiclesByVin/{vin}")
			.GetJsonAsync<BlackbookResponse>();
	}
}
