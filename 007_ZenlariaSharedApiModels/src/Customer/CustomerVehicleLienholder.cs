/*
 * Records the lienholder of one customer vehicle, linked by CustomerVehicleId, with name, address,
 * type and creation and modification stamps. The UTC stamps and user ids are non-nullable, so
 * unset ones read as DateTime.MinValue and 0.
 */
using System;

namespace Zenlaria.Shared.Api.Models.Customer
{
    public class CustomerVehicleLienholder
    {
        public uint CustomerVehicleLienholderId { get; set; }
        public uint CompanyId { get; set; }
        public uint CustomerVehicleId { get; set; }
        public string? LienholderName { get; set; }
        public string? Address { get; set; }
        public string? Address2 { get; set; }
        public string? City { get; set; }
        public uint StateId { get; set; }
        public string? Zip { get; set; }
        public string? LienholderType { get; set; }
        public uint CreatedUserId { get; set; }
        public DateTime CreatedOnUTC { get; set; }
        public uint ModifiedUserId { get; set; }
        public DateTime ModifiedOnUTC { get; set; }
    }
}
