/*
 * Vehicle kinds starting at Passenger 1; later members count up implicitly to Commercial 6,
 * leaving 0 unnamed.
 */
using System.ComponentModel;


namespace Zenlaria.Shared.Api.Models.Application
{
	public enum VehicleType
	{
		[Description("Passenger")]
		Passenger = 1,
		[Description("Motorcycle")]
		Motorcycle,
		[Description("Trailer")]
		Trailer,
		[Description("Boat")]
		Boat,
		[Description("RV")]
		RV,
		[Description("Commercial")]
		Commercial
	}
}
