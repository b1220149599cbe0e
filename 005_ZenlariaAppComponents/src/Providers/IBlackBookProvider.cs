using Zenlaria.App.Components.Models;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Shared.Api.Models.BlackBook;

namespace Zenlaria.App.Components.Providers;

/// <summary>
/// Provides methods for interacting with BlackBook API.
/// </summary>
public interface IBlackBookProvider
{
    /// <summary>
    /// Performs a BlackBook lookup for the specified vehicle information.
    /// </summary>
    /// <param name="vin">VIN number.</param>
    /// <param name="vehicleType">Type of the vehicle.</param>
    /// <param name="storeId">The store ID.</param>
    /// <param name="stateId">The state ID.</param>
    /// <param name="mileage">The vehicle mileage.</param>
    /// <param name="cancellation">The cancellation token.</param>
    /// <returns>The aggregate results of the BlackBook lookup.</returns>
    Task<BlackBookAggregateResult> BlackBookLookup(string vin, VehicleType vehicleType, uint storeId, uint? stateId, int? mileage, CancellationToken cancellation = default);

    /// <summary>
    /// Gets vehicle by a VIN number.
    /// </summary>
    /// <param name="vin">VIN number.</param>
    /// <returns>The response containing the BlackBook data.</returns>
    Task<BlackbookResponse> GetVehiclesByVin(string vin);
}
