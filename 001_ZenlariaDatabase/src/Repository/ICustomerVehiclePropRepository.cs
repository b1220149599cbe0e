/*
 * Declares reads and writes of customer vehicles and properties, which share the CustomerVehicle
 * model. Separate lookups return a customer's active properties and active vehicles.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Zenlaria.Database.Model;

namespace Zenlaria.Database.Repository
{
    public interface ICustomerVehiclePropRepository
    {
        CustomerVehicle GetById(uint companyId, uint vehicleId);
        List<CustomerVehicle> GetByCustomerId(uint companyId, uint customerId);
        List<CustomerVehicle> GetActivePropertiesByCustomerId(uint companyId, uint customerId);
        List<CustomerVehicle> GetActiveVehiclesByCustomerId(uint companyId, uint customerId);
        uint Save(uint? userID, CustomerVehicle customerVehicle, StoreListView storeView);
        bool Delete(uint? userId, CustomerVehicle customerVehicle);
        /// <summary>
        /// Returns a list of records for the VIN, and vId is nullable.
        /// </summary>
        Task<List<CustomerVehicle>> CheckDuplicateVin(uint companyId, string vinNo, uint? vId);

        /// <summary>
        /// Returns vehicle details as a list of VehicleLoanStatus for one vehicle id.
        /// </summary>
        Task<List<VehicleLoanStatus>> GetVehicleDetailsById(uint companyId, uint vId);
    }
}
