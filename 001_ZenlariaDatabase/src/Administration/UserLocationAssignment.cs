/*
 * Maps user_view rows to a user's company, assigned store and district, region, division and zone
 * ids, all as non-nullable unsigned integers; the class declares no key.
 */
using System.ComponentModel.DataAnnotations.Schema;

using Zenlaria.Database.Model;

namespace Zenlaria.Database.Administration
{
	[Table("user_view")]
	public class UserLocationAssignment
	{
		[Column("user_id")]
		public uint UserId { get; set; }

		[Column("company_id")]
		public uint CompanyId { get; set; }

		[Column("assigned_store_id")]
		public uint AssignedStoreId { get; set; }

		[Column("district_id")]
		public uint DistrictId { get; set; }

		[Column("region_id")]
		public uint RegionId { get; set; }

		[Column("division_id")]
		public uint DivisionId { get; set; }

		[Column("zone_id")]
		public uint ZoneId { get; set; }
	}
}
