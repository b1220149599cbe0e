/*
 * Maps roles rows to Role, keyed by RoleId from the id column and scoped by company, with active
 * and default-role flags.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Database.Administrative
{
	[Table("roles")]
	[ExcludeFromCodeCoverage]
	public class Role
	{
		[Key]
		[Column("id")]
		public UInt32	RoleId			{ get; set; }
		[Column("company_id")]
		public UInt32	CompanyId		{ get; set; }
		/// <summary>
		/// The name text lives in the column called role.
		/// </summary>
		[Column("role")]
		public	string	RoleName		{ get; set; }
		[Column("is_active")]
		public Boolean	IsActive		{ get; set; }
		[Column("is_default_role")]
		public Boolean	IsDefaultRole	{ get; set; }
	}
}
