/*
 * Lookup key naming a vehicle within a company, with value equality so two argument objects
 * holding the same ids compare equal.
 */
#nullable disable
using Zenlaria.Shared.Api.Models;
using System;

namespace Zenlaria.Shared.Workflow.Models.DataProviders
{
    public class VehicleArgs
    {
        public uint CompanyId { get; set; }
        public uint VehicleId { get; set; }

        public bool Equals(VehicleArgs other)
        {
            if (other == null)
            {
                return false;
            }

            // Both ids must match; a VehicleId mismatch returns false without reading CompanyId.
            if (VehicleId.Equals(other.VehicleId))
            {
                return CompanyId.Equals(other.CompanyId);
            }

            return false;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            VehicleArgs vehicleArgsObj = obj as VehicleArgs;
            if (vehicleArgsObj == null)
            {
                return false;
            }

            return Equals(vehicleArgsObj);
        }

        public override int GetHashCode()
        {
            // Hashing only VehicleId keeps equal objects on equal hashes; args differing just in
            // CompanyId share a hash but still compare unequal.
            return VehicleId.GetHashCode();
        }
    }
}
