/*
 * Groups user, role, search, report and session-extension calls against the related products API,
 * all authenticated with the bearer token held in the shared SessionContext. Searches go by POST
 * with the request serialised as the body. GetAssignableUsers, GetUserReports and ExtendSession
 * also send the API key header. ExtendSession is the only call that passes anything back to the
 * context, handing the refreshed token to UpdateSession.
 */
using System;
using System.Net;
using System.Net.Http.Json;
using System.Threading;
using System.Threading.Tasks;
using Flurl;
using Flurl.Http;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Lms.Core;
using Zenlaria.Shared.Api.Models;
using Zenlaria.Shared.Api.Models.Administration;
using Zenlaria.Shared.Api.Models.Authentication;
using Zenlaria.Shared.Api.Models.User;

namespace Zenlaria.App.Lms.Providers
{
	public class UserProvider : IUserProvider
	{
		private readonly SessionContext sessionContext;

		public UserProvider(SessionContext sessionContext)
		{
			if (sessionContext == null)
			{
				throw new ArgumentNullException(nameof(sessionContext));
			}

			this.sessionContext = sessionContext;
		}

		public async Task<Role[]> GetRoles(CancellationToken cancellationToken)
		{
			Role[] roles = await this.sessionContext.RelatedProducts.ApiUrl
			.WithHeader("Authorization", "Bearer " + this.sessionContext.AuthenticationToken)
			.AppendPathSegment("api/roles")
			.GetJsonAsync<Role[]>(cancellationToken);

			return roles;
		}

		public async Task<PagedResult<UserSearchUser>> SearchUsers(UserSearchRequest request, CancellationToken cancellationToken)
		{
			// Search criteria travel in a POST body rather than a query string, and the reply is a
			// paged list.
			var result = await sessionContext.RelatedProducts.ApiUrl
			.WithHeader("Authorization", "Bearer " + this.sessionContext.AuthenticationToken)
			.AppendPathSegment("api/user/search")
			.PostJsonAsync(request, cancellationToken)
			.ReceiveJson<PagedResult<UserSearchUser>>();

			return result;
		}

		/// <summary>
		/// Follows the same POST pattern as SearchUsers but targets api/user/searched, and returns
		/// a plain array with no paging.
		/// </summary>
		public async Task<UserSearchUser[]> GetPreviouslySearchedUsers(UserPreviouslySearchedRequest request, CancellationToken cancellationToken)
		{
			var result = await sessionContext.RelatedProducts.ApiUrl
				.WithHeader("Authorization", "Bearer " + this.sessionContext.AuthenticationToken)
				.AppendPathSegment("api/user/searched")
				.PostJsonAsync(request, cancellationToken)
				.ReceiveJson<UserSearchUser[]>();

			return result;
		}

		public async Task<Zenlaria.Shared.Api.Models.User.ApiUser[]> GetAssignableUsers(CancellationToken cancellation)
		{
			// The role ids are fixed here and posted as a JSON array of three numbers to
			// api/company/user, so the caller cannot choose them.
			uint[] roleIds = new uint[]
			{
				3u,
				18u,
				19u
			};

			var result = await this.sessionContext.RelatedProducts.ApiUrl
				.WithHeader("x-api-key", this.sessionContext.ApiKey)
				.WithHeader("Authorization", "Bearer " + this.sessionContext.AuthenticationToken)
				.AppendPathSegment("api/company/user")
				.PostJsonAsync(roleIds, cancellation)
				.ReceiveJson<Zenlaria.Shared.Api.Models.User.ApiUser[]>();

			return result;
		}

		public async Task<ReportType[]> GetUserReports(CancellationToken cancellationToken)
		{
			ReportType[] reports = await this.sessionContext.RelatedProducts.ApiUrl
			.WithHeader("x-api-key", this.sessionContext.ApiKey)
			.WithHeader("Authorization", "Bearer " + this.sessionContext.AuthenticationToken)
			.AppendPathSegment("api/user/reports")
			.GetJsonAsync<ReportType[]>(cancellationToken);

			return reports;
		}
		public async Task<DateTime> ExtendSession(CancellationToken cancellationToken)
		{
			// The current token is sent twice: in the Authorization header and in the body as
			// Token.
			var result = await sessionContext.RelatedProducts.ApiUrl
				.WithHeader("x-api-key", this.sessionContext.ApiKey)
				.WithHeader("Authorization", "Bearer " + this.sessionContext.AuthenticationToken)
				.AppendPathSegment("api/authenticate/extend")
				.PostJsonAsync(new { Token = sessionContext.AuthenticationToken }, cancellationToken)
				.ReceiveJson<ZenlariaLmsAuthenticationExtendResponseModel>();

			// The DateTime returned is whatever UpdateSession yields for the new token, so the
			// caller receives it only after the context has been handed that token.
			return await sessionContext.UpdateSession(result.Token);
		}
	}
}
