namespace Zenlaria.Shared.Api.Models.Document
{
	/// <summary>
	/// A vehicle photo posted for a vehicle (api/document/VehiclePhotos/{vehicleId}).
	/// </summary>
	public class PostVehiclePhoto : UploadedDocument
	{
	}
}
