/*
 * Maps a groups table row to Group, reading Id from the number column; varchar types cap Name at
 * 32 and Description at 64 characters, and ToolTip is text.
 */
using System.Diagnostics.CodeAnalysis;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zenlaria.Database.Administration
{
	[Table("groups")]
	[ExcludeFromCodeCoverage]
	public class Group
	{
		[Column("number")]
		public UInt32 Id { get; set; }

		[Column("name", TypeName = "varchar(32)")]
		public string Name { get; set; }

		[Column("description", TypeName = "varchar(64)")]
		public string Description { get; set; }

		[Column("tooltip", TypeName = "text")]
		public string ToolTip { get; set; }
	}
}
