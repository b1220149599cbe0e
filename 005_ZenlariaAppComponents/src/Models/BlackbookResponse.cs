/*
 * Groups a list of vehicle responses and a list of vehicle mileages; either list may be null.
 */
using Zenlaria.Shared.Api.Models.BlackBook;

namespace Zenlaria.App.Components.Models;

public class BlackbookResponse
{
    public List<VehicleResponse>? VehicleResponses { get; set; }

    public List<VehicleMileage>? VehicleMileages { get; set; }
}
