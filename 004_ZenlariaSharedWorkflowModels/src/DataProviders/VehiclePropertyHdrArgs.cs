/*
 * Lookup key pairing a customer with a company, with IEquatable value equality over both ids.
 */
#nullable disable
using Zenlaria.Shared.Api.Models;
using System;

namespace Zenlaria.Shared.Workflow.Models.DataProviders
{
    public class VehiclePropertyHdrArgs : IEquatable<VehiclePropertyHdrArgs>
    {
        public uint CustomerId { get; set; }

        public uint CompanyId { get; set; }

        public bool Equals(VehiclePropertyHdrArgs other)
        {
            if (other == null)
            {
                return false;
            }

            if (CustomerId.Equals(other.CustomerId))
            {
                return CompanyId.Equals(other.CompanyId);
            }

            return false;
        }

        public override bool Equals(object obj)
        => Equals(obj as VehiclePropertyHdrArgs);

        public override int GetHashCode()
        {
            // Uses CustomerId alone, so equal pairs hash alike.
            return CustomerId.GetHashCode();
        }
    }
}
