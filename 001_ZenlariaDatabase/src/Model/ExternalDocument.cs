using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using Zenlaria.Lms.Api.Enumeration;

namespace Zenlaria.Database.Model;

// ====================================================================================================
// TABLE: ext_docs
// ====================================================================================================
[Table("ext_docs")]
[ExcludeFromCodeCoverage]
public class ExternalDocument
{
    /// <summary>
    /// Maps ext_docs without the computed object-path columns. It is used where those columns are
    /// not needed.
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

    /// <summary>
    /// When true, the file lives in the object store instead of a local path. Readers use this to
    /// choose where to fetch DocumentFilename from.
    /// </summary>
    [Column("is_obj_store")]
    public bool IsObjectStore { get; set; }

    [Column("disclosure_json_data")]
    public string DisclosureJsonData { get; set; }

    [Column("disclosure_url")]
    public string DisclosureUrl { get; set; }

    /// <summary>
    /// Null until the document is approved.
    /// </summary>
    [Column("approved_id")]
    public uint? ApprovedId { get; set; }

    [Column("template_id")]
    public uint TemplateId { get; set; }

    /// <summary>
    /// A signed 64-bit id, unlike the other uint ids in this row.
    /// </summary>
    [Column("application_id")]
    public long? ApplicationId { get; set; }

    /// <summary>
    /// Enum.TryParse also accepts any numeric text, even a number that is not a named member. For
    /// example, id 7 gives (ExternalDocumentType)7 whether or not it is defined. It falls back to
    /// Unknown only when parsing fails, such as for a uint above the enum's range.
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
