/*
 * Wraps the team endpoints of the related products API for the LMS app. Each method builds its
 * request from the session's ApiUrl, attaches a bearer token read from the shared SessionContext
 * at call time, and deserialises the JSON reply. The context is the only state and is supplied
 * once through the constructor. None of these calls send the x-api-key header.
 */
using System;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Flurl;
using Flurl.Http;
using Microsoft.AspNetCore.WebUtilities;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Lms.Core;
using Zenlaria.Shared.Api.Models;
using Zenlaria.Shared.Api.Models.Administration;

namespace Zenlaria.App.Lms.Providers
{
    public class TeamProvider : ITeamProvider
	{
		private readonly SessionContext sessionContext;

		/// <summary>
		/// Rejects a null context up front, so every later request can dereference it without
		/// further checks.
		/// </summary>
		public TeamProvider(SessionContext sessionContext)
		{
			if (sessionContext == null)
			{
				throw new ArgumentNullException(nameof(sessionContext));
			}

			this.sessionContext = sessionContext;
		}

		public async Task<PagedResult<TeamListItem>> GetTeams(PagedRequest request, CancellationToken cancellationToken)
		{
			// SetQueryParams turns the public properties of the paged request into query string
			// pairs on GET api/teams.
			PagedResult<TeamListItem> result = await this.sessionContext.RelatedProducts.ApiUrl
				.WithHeader("Authorization", "Bearer " + this.sessionContext.AuthenticationToken)
				.AppendPathSegment("api/teams")
				.SetQueryParams(request)
				.GetJsonAsync<PagedResult<TeamListItem>>(cancellationToken);

			return result;
		}

		public async Task SaveTeam(Team team, CancellationToken cancellationToken)
		{
			// Posts the whole team as JSON and reads no body back; with Flurl's default settings,
			// a non-success status surfaces as an exception.
			await this.sessionContext.RelatedProducts.ApiUrl
				.WithHeader("Authorization", "Bearer " + this.sessionContext.AuthenticationToken)
				.AppendPathSegment("api/teams")
				.PostJsonAsync(team, cancellationToken);
		}

		public async Task<Team> GetTeam(uint teamId, CancellationToken cancellationToken)
		{
			Team team = await this.sessionContext.RelatedProducts.ApiUrl
				.WithHeader("Authorization", "Bearer " + this.sessionContext.AuthenticationToken)
				.AppendPathSegment("api/teams")
				.AppendPathSegment(teamId)
				.GetJsonAsync<Team>(cancellationToken);

			return team;
		}

		public async Task<TeamName[]> GetTeamNames(CancellationToken cancellationToken)
		{
			TeamName[] teams = await this.sessionContext.RelatedProducts.ApiUrl
				.WithHeader("Authorization", "Bearer " + this.sessionContext.AuthenticationToken)
				.AppendPathSegment("api/teams/names")
				.GetJsonAsync<TeamName[]>(cancellationToken);

			return teams;
		}
	}
}
