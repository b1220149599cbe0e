/*
 * Declares team storage scoped to one company. Add and update take the shared API Team model and
 * return or target a database id. Reads return database Team, TeamMember and TeamMemberUser rows,
 * some paged by take and skip.
 */
using System.Collections.Generic;

using Zenlaria.Database.Administration;
using Zenlaria.Shared.Api.Models.Administration;

namespace Zenlaria.Database.Administration
{
	public interface ITeamRepository
	{
		/// <summary>
		/// Fully qualified because an unqualified Team inside this namespace resolves to the
		/// database entity, not the API model.
		/// </summary>
		uint AddTeam(uint? userId, uint companyId, Zenlaria.Shared.Api.Models.Administration.Team team);

		void UpdateTeam(uint? userId, uint companyId, uint teamId, Zenlaria.Shared.Api.Models.Administration.Team team);

		int GetTeamCount(uint companyId);

		uint GetMaxActiveSortOrder(uint companyId);

		Team[] GetTeams(uint companyId, int take, int skip);

		TeamMemberUser[] GetUsersForTeams(uint companyId, bool isSupervisor, int take, int skip);

		TeamMemberUser[] GetUsersForTeams(uint companyId, bool isSupervisor);

		Team GetTeam(uint companyId, uint teamId);

		TeamMember[] GetTeamMembers(uint companyId, uint teamId);

		Team[] GetTeams(uint companyId, IEnumerable<uint> teamIds);
		TeamMember[] GetTeamMembers(uint companyId, IEnumerable<uint> teamIds);
		Team[] GetTeams(uint companyId);
	}

}
