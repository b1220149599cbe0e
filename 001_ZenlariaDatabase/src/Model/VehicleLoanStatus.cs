/*
 * Holds a vehicle id as key, its customer id, a VIN and a loan status as free text, with no Table
 * attribute naming its source.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zenlaria.Database.Model
{
	public class VehicleLoanStatus
	{
		[Key]
		[Column("id")]
		public uint VehicleId { get; set; }

		[Column("customer_id")]
		public uint CustomerId { get; set; }

		[Column("v_vin")]
		public string? VIN { get; set; }

		[Column("status")]
		public string? LoanStatus { get; set; }
	}
}
