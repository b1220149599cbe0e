/*
 * Retrieves paged change-history records from the remote API, either for one record under a topic
 * or aggregated by customer. Both methods follow the same steps: the session base URL, the API key
 * header, a manually built Bearer Authorization header, query parameters, then a JSON GET.
 * Failures are written to the console and rethrown, so callers still receive the original
 * exception.
 */
using Flurl;
using Flurl.Http;
using Zenlaria.App.Lms.Core;
using Zenlaria.App.Components.Providers;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Shared.Api.Models.ChangeLog;

namespace Zenlaria.App.Lms.Providers;

public class ChangeLogProvider : IChangeLogProvider
{
	private readonly SessionContext sessionContext;

	public ChangeLogProvider(SessionContext sessionContext)
	{
		// A null context is rejected here so the error surfaces at construction, not at the first
		// request.
		this.sessionContext = sessionContext ?? throw new ArgumentNullException(nameof(sessionContext));
	}

	public async Task<ChangeLog> GetChangeLog(ChangeLogTopic topic, uint recordId, int page, int pageSize, uint? userId, DateTime? fromDate, DateTime? toDate)
	{
		try
		{
			// The date filters pass through ToUniversalTime before sending, so a DateTime of local
			// or unspecified kind is shifted by the machine's offset.
			return await sessionContext.RelatedProducts.ApiUrl
				.WithHeader("x-api-key", sessionContext.ApiKey)
				.WithHeader("Authorization", $"Bearer {sessionContext.AuthenticationToken}")
				.AppendPathSegment("api/changelog/Get")
				.SetQueryParam("topic", topic)
				.SetQueryParam("recordId", recordId)
				.SetQueryParam("page", page)
				.SetQueryParam("pageSize", pageSize)
				.SetQueryParam("userId", userId)
				.SetQueryParam("fromDate", fromDate?.ToUniversalTime())
				.SetQueryParam("toDate", toDate?.ToUniversalTime())
				.GetJsonAsync<ChangeLog>();
		}
		catch (FlurlHttpException ex)
		{
			Console.WriteLine("ChangelogProvider Error:");
			// Reading the error response body needs its own await inside the catch, and the bare
			// throw that follows keeps the original stack trace.
			Console.WriteLine(await ex.GetResponseStringAsync());
			throw;
		}
		catch (Exception ex)
		{
			Console.WriteLine(ex.Message);
			throw;
		}
	}

	public async Task<ChangeLog> GetAggregateChangeLog(uint? customerId, int page, int pageSize, uint? userId, DateTime? fromDate, DateTime? toDate, ChangeLogTopic topic)
	{
		try
		{
			return await sessionContext.RelatedProducts.ApiUrl
				.WithHeader("x-api-key", sessionContext.ApiKey)
				.WithHeader("Authorization", $"Bearer {sessionContext.AuthenticationToken}")
				.AppendPathSegment("api/changelog/GetAggregateChangeLog")
				.SetQueryParam("customerId", customerId)
				.SetQueryParam("page", page)
				.SetQueryParam("pageSize", pageSize)
				.SetQueryParam("userId", userId)
				.SetQueryParam("fromDate", fromDate?.ToUniversalTime())
				.SetQueryParam("toDate", toDate?.ToUniversalTime())
				.SetQueryParam("topic", topic)
				.GetJsonAsync<ChangeLog>();
		}
		catch (FlurlHttpException ex)
		{
			Console.WriteLine("ChangelogProvider Error:");
			Console.WriteLine(await ex.GetResponseStringAsync());
			throw;
		}
		catch (Exception ex)
		{
			Console.WriteLine(ex.Message);
			throw;
		}
	}
}
