namespace Zenlaria.Shared.Api.Models.Document
{
	/// <summary>
	/// Vehicle image with separate thumbnail and full-size files.
	/// </summary>
	public class VehiclePhoto
	{
		/// <summary>
		/// Primary key of the document
		/// </summary>
		public uint Id { get; set; }

		public uint CompanyId { get; set; }

		/// <summary>
		/// Date / time of file created
		/// </summary>
		public DateTime CreatedDate { get; set; }

		/// <summary>
		/// ID of user responsible for the file
		/// </summary>
		public uint UserId { get; set; }

		/// <summary>
		/// Vehicle ID
		/// </summary>
		public uint VehicleId { get; set; }

		/// <summary>
		/// file name of thumbnail picture
		/// </summary>
		public string ThumbFile { get; set; }

		/// <summary>
		/// file name of full picture
		/// </summary>
		public string FullFile { get; set; }

		/// <summary>
		/// Indicates whether the file has been deleted or not
		/// </summary>
		public bool IsActive { get; set; }

		/// <summary>
		/// Is the file store in object store or not
		/// </summary>
		public bool IsObjectStore { get; set; }
	}
}
