using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using Zenlaria.Lms.Api.Enumeration;

namespace Zenlaria.Database.Model;

// ====================================================================================================
// TABLE: ext_docs
// ====================================================================================================

[ExcludeFromCodeCoverage]
public class ExternalDocumentEx
{
    /// <summary>
    /// A second mapping of ext_docs that also reads the database-computed object-path columns. It
    /// has no Table attribute, so the table name must come from context configuration.
    /// </summary>
    [Key]
    [Column("id")]
    public uint Id { get; set; }

    [Column("company_id")]
    public uint CompanyId { get; set; }

    [Column("store_id")]
    public uint StoreId { get; set; }

    [Column("user_id")]
    public uint UserId { get; set; }

    [Column("record_id")]
    public uint RecordId { get; set; }

    /// <summary>
    /// If present, traces to the loan. Otherwise, the document will be affiliated with the customer's master id.
    /// </summary>
    [Column("master_id")]
    public uint MasterId { get; set; }

    /// <summary>
    /// The loan (hdr) id for this document.
    /// </summary>
    [Column("hdr_id")]
    public uint LoanId { get; set; }

    /// <summary>
    /// The loan trans_id for this document.
    /// </summary>
    [Column("trans_id")]
    public uint TransId { get; set; }

    [Column("quote_id")]
    public uint QuoteId { get; set; }

    [Column("doc_type_id")]
    public uint DocumentTypeId { get; set; }

    [Column("upload_dt")]
    public DateTime UploadDate { get; set; }

    [Column("doc_title")]
    public string DocumentTitle { get; set; }

    [Column("doc_keywords")]
    public string DocumentKeywords { get; set; }

    [Column("doc_filename")]
    public string DocumentFilename { get; set; }

    /// <summary>
    /// null, queued, successful, or failed
    /// </summary>
    [Column("doc_state")]
    public string DocumentState { get; set; }

    [Column("is_obj_store")]
    public bool IsObjectStore { get; set; }

    [Column("disclosure_json_data")]
    public string DisclosureJsonData { get; set; }

    [Column("disclosure_url")]
    public string DisclosureUrl { get; set; }

    [Column("approved_id")]
    public uint? ApprovedId { get; set; }

    [Column("template_id")]
    public uint TemplateId { get; set; }

    /// <summary>
    /// Computed by the database. EF never writes it and reads it back after insert or update.
    /// </summary>
    [Column("obj_path_year")]
    [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
    public string ObjectPathYear { get; set; }

    [Column("obj_path_month")]
    [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
    public string ObjectPathMonth { get; set; }

    [Column("obj_path_week")]
    [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
    public string ObjectPathWeek { get; set; }

    /// <summary>
    /// Builds the object-store folder path. Year "A", month "B" and week "C" give "A/B/C". If all
    /// three are null, the result is "//".
    /// </summary>
    [NotMapped]
    public string YearMonthWeekPath => $"{ObjectPathYear}/{ObjectPathMonth}/{ObjectPathWeek}";

    /// <summary>
    /// Numeric ids that are not named members still parse. Unknown is returned only when parsing
    /// fails.
    /// </summary>
    [NotMapped]
    public ExternalDocumentType DocumentType => Enum.TryParse(DocumentTypeId.ToString(), out ExternalDocumentType docType) ? docType : ExternalDocumentType.None;

    /// <summary>
    /// For internal use to associate with a resource in post-processing
    /// </summary>
    [NotMapped]
    public string TranslationToken { get; set; }

    /// <summary>
    /// For internal use to associate with a resource in post-processing
    /// </summary>
    [NotMapped]
    public string Url { get; set; }
}
