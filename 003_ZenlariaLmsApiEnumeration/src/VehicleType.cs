using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration;

/// <summary>
/// The type of Vehicle
/// </summary>
public enum VehicleType
{
    /// <summary>
    /// Passenger
    /// </summary>
    [Description("Passenger")]
    Passenger = 1,
    
    /// <summary>
    /// Motorcycle
    /// </summary>
    [Description("Motorcycle")]
    Motorcycle = 2,

    /// <summary>
    /// Trailer
    /// </summary>
    [Description("Trailer")]
    Trailer = 3,

    /// <summary>
    /// Boat
    /// </summary>
    [Description("Boat")]
    Boat = 4,

    /// <summary>
    /// RV / Recreational Vehicle
    /// </summary>
    [Description("RV")]
    RV = 5,

    /// <summary>
    /// Commercial
    /// </summary>
    [Description("Commercial")]
    Commercial = 6

    // BlackBook Body Types
    // A = Automobile
    // Automobiles include Bay Doors, Convertibles, Coupes, Sedans, Wagons, Hatchbacks, Vans, Minivans, and Roadsters

    // M = Motorcycles include all types

    // C = Commercial body types include any make / model that cannot fall into the above classifications
    // These include larger two axle pick - ups and vans over 18? in length

    // T = Towable includes Single Axle and Tandem Axle Trailers

    // B = Water body types include Power Boats, Ski Boats, Runabouts, Yachts, Pontoon Boats and PWCs< / Personal Watercraft >

    // R = Recreational body types include RVs whose rear axle is rear of the cab

    // S = Specialty body types include complete V - Plows, Stake Beds, and Re - Profiling Plows(Single Plows only, not trailers which would fall into the towable category)
}
