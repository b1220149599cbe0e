/*
 * Maps a company's team row with its name, active flag and sort position.
 */
using System.Diagnostics.CodeAnalysis;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zenlaria.Database.Administration
{
	[Table("team")]
	[ExcludeFromCodeCoverage]
	public class Team
	{
		[Key]
		[Column("id")]
		public UInt32 Id { get; set; }

		[Column("company_id")]
		public UInt32 CompanyId { get; set; }

		[Column("name")]
		public string Name { get; set; }

		[Column("is_active")]
		public Boolean IsActive { get; set; }

		[Column("sort_order")]
		public UInt32 SortOrder { get; set; }

		/// <summary>
		/// NotMapped, so never read from or written to the team table; whoever returns a Team must
		/// fill these strings.
		/// </summary>
		[NotMapped]
		public String TeamMembers { get; set; }

		[NotMapped]
		public String TeamSupervisors { get; set; }
	}
}
