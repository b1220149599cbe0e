/*
 * Describes a vehicle lookup: a VIN that starts empty, a vehicle type and store id that are always
 * present, and a state and mileage that may be absent.
 */
using System;
using Zenlaria.Lms.Api.Enumeration;

namespace Zenlaria.Shared.Api.Models.BlackBook
{
    public class BlackBookLookupRequest
    {
        public string Vin { get; set; } = string.Empty;
        public VehicleType Type { get; set; }
        public uint StoreId { get; set; }
        public uint? StateId { get; set; }
        public int? Mileage { get; set; }
    }
}
