/*
 * Maps ext_scans rows. Each row is one scanned item for a customer and HdrId, with its scan type,
 * its MICR parts and its front and back images as strings. IsObjectStore marks how the image
 * columns are kept.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Database.Model;

[Table("ext_scans")]
[ExcludeFromCodeCoverage]
public class ExtScans
{
    [Column("id")]
    public uint Id { get; set; }

    [Column("company_id")]
    public uint CompanyId { get; set; }

    [Column("user_id")]
    public uint UserId { get; set; }

    [Column("customer_id")]
    public uint CustomerId { get; set; }

    [Column("hdr_id")]
    public uint HdrId { get; set; }

    [Column("scan_dt")]
    public DateTime ScanDate { get; set; }

    [Column("scan_type")]
    public string ScanType { get; set; }

    [Column("check_num")]
    public string CheckNum { get; set; }

    [Column("account_num")]
    public string AccountNum { get; set; }

    [Column("routing_num")]
    public string RoutingNum { get; set; }

    /// <summary>
    /// RawMicr holds the whole unparsed line, and check, account and routing numbers are separate
    /// columns, so nothing here keeps them consistent with it.
    /// </summary>
    [Column("raw_micr")]
    public string RawMicr { get; set; }

    /// <summary>
    /// Plain strings; how IsObjectStore changes their meaning is left to the code that reads them.
    /// </summary>
    [Column("img_front")]
    public string ImageFront { get; set; }

    [Column("img_back")]
    public string ImageBack { get; set; }

    [Column("is_obj_store")]
    public bool IsObjectStore { get; set; }
}
