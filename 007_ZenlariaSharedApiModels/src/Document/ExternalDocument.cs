/*
 * Describes one stored document by company, store and user and by the record, master, loan,
 * transaction, quote and application it belongs to, with title, keywords, file name, state,
 * storage flag, disclosure data, template, approval and URLs. DocumentType has no setter and is
 * computed from DocumentTypeId on each read.
 */
using Zenlaria.Lms.Api.Enumeration;
namespace Zenlaria.Shared.Api.Models.Document
{
    public class ExternalDocument
    {
        public uint Id { get; set; }


        public uint CompanyId { get; set; }


        public uint StoreId { get; set; }


        public uint UserId { get; set; }


        public uint RecordId { get; set; }


        public uint MasterId { get; set; }


        public uint LoanId { get; set; }


        public uint TransId { get; set; }


        public uint QuoteId { get; set; }


        public uint DocumentTypeId { get; set; }


        public DateTime UploadDate { get; set; }


        public string DocumentTitle { get; set; }


        public string DocumentKeywords { get; set; }


        public string DocumentFilename { get; set; }


        public string DocumentState { get; set; }

        public bool IsObjectStore { get; set; }

        public string DisclosureJsonData { get; set; }

        public string DisclosureUrl { get; set; }

        public uint? ApprovedId { get; set; }
        public uint TemplateId { get; set; }
        public uint ApplicationId { get; set; }
        public string ApplicationPublicKey { get; set; }
        /// <summary>
        /// Turns the id into its decimal text and parses it with Enum.TryParse, which accepts any
        /// number in the enum's range even with no member of that value; a failed parse gives 0.
        /// Example: an id of 3 yields (ExternalDocumentType)3.
        /// </summary>
        public ExternalDocumentType DocumentType { get { ExternalDocumentType enumType; if (Enum.TryParse(DocumentTypeId.ToString(), out enumType)) { return enumType; } return 0; } }
        public string TranslationToken { get; set; }
        public string Url { get; set; }
    }
}
