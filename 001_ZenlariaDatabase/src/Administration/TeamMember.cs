/*
 * Maps team_member rows linking a user to a team within a company, flagged as supervisor or not.
 * Also defines TeamMemberUser, a plain result shape that adds the user's full name.
 */
using System.Diagnostics.CodeAnalysis;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zenlaria.Database.Administration
{
	[Table("team_member")]
	[ExcludeFromCodeCoverage]
	public class TeamMember
	{
		[Key]
		[Column("id")]
		public UInt32 Id { get; set; }

		[Column("company_id")]
		public UInt32 CompanyId { get; set; }

		[Column("team_id")]
		public UInt32 TeamId { get; set; }

		[Column("user_id")]
		public UInt32 UserId { get; set; }

		[Column("is_supervisor")]
		public Boolean IsSupervisor { get; set; }
	}

	/// <summary>
	/// Returned by ITeamRepository.GetUsersForTeams.
	/// </summary>
	public class TeamMemberUser
	{
		public UInt32 TeamId { get; set; }
		public UInt32 UserId { get; set; }
		public string FullName { get; set; }
		public bool IsSupervisor { get; set; }
	}
}
