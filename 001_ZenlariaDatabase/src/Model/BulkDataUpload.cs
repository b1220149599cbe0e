using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Database.Model;

/// <summary>
/// Class BulkDataUpload.
/// </summary>
/// <remarks>
/// Table:  bulk_data_uploads.
/// </remarks>
[ExcludeFromCodeCoverage]
[Table("bulk_data_uploads")]
public class BulkDataUpload
{
    /// <summary>
    /// Gets or sets the identifier.
    /// </summary>
    /// <remarks>
    /// Field: id.
    /// </remarks>
    [Key]
    [Column("id")]
    public uint Id { get; set; }
    /// <summary>
    /// Gets or sets the company identifier.
    /// </summary>
    /// <remarks>
    /// Field: company_id.
    /// </remarks>
    [Column("company_id")]
    public uint? CompanyId { get; set; }
    /// <summary>
    /// Gets or sets the name of the orgingal file.
    /// </summary>
    /// <remarks>
    /// Field: original_file_name.
    /// </remarks>
    [Column("original_file_name")]
    public string OrginalFileName { get; set; }
    /// <summary>
    /// Gets or sets the name of the uploaded file.
    /// </summary>
    /// <remarks>
    /// Field: uploaded_file_name.
    /// </remarks>
    [Column("uploaded_file_name")]
    public string UploadedFileName { get; set; }
    /// <summary>
    /// Gets or sets the uploaded date time UTC.
    /// </summary>
    /// <remarks>
    /// Field: uploaded_datetime_utc.
    /// </remarks>
    [Column("uploaded_datetime_utc")]
    public DateTime UploadedDateTimeUTC { get; set; }
    /// <summary>
    /// Gets or sets the uploaded by user identifier.
    /// </summary>
    /// <remarks>
    /// Field: uploaded_by_user_id.
    /// </remarks>
    [Column("uploaded_by_user_id")]
    public uint UploadedByUserId { get; set; }
}
