/*
 * Maps roles_group_link rows, each with its own id key and one pairing of a role_id value with a
 * group_id value.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zenlaria.Database.Administration
{
	[Table("roles_group_link")]
	[ExcludeFromCodeCoverage]
	public class RolesGroupLink
	{
		[Key]
		[Column("id")]
		public UInt32 Id { get; set; }

		[Column("role_id")]
		public UInt32 RoleId { get; set; }

		[Column("group_id")]
		public int GroupId { get; set; }
	}
}
