using Zenlaria.Shared.Api.Models;
using Zenlaria.Shared.Api.Models.Administration;

namespace Zenlaria.App.Components.Providers
{
    /// <summary>
    /// Team administration, scoped to the current company.
    /// </summary>
    public interface ITeamProvider
    {
        /// <summary>
        /// Gets the teams list.
        /// </summary>
        Task<PagedResult<TeamListItem>> GetTeams(PagedRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Saves a team. If the teamId is zero, a new team will be created.
        /// Otherwise the team will be updated.
        /// In both cases the team GUID must be unique.
        /// </summary>
        /// <param name="team">The team to save.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns></returns>
        Task SaveTeam(Team team, CancellationToken cancellationToken = default);
        /// <summary>
        /// Gets a specific team.
        /// </summary>
        /// <param name="teamId">The team identifier.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns></returns>
        Task<Team> GetTeam(uint teamId, CancellationToken cancellationToken = default);
        /// <summary>
        /// Gets the team names for the current company.
        /// </summary>
        Task<TeamName[]> GetTeamNames(CancellationToken cancellationToken);
    }
}
