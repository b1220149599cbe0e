using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Shared.Api.Models.Document;

namespace Zenlaria.Database.Repository
{
	// Inside the namespace, so the table models win over the API models of the same name.
	using Zenlaria.Database.Model;
	/// <summary>
	/// Document contracts are async and take an optional cancellation token, except the
	/// scanned-document insert.
	/// </summary>
	public interface IDocumentRepository
	{
		Task<uint> CreateExternalDocument(ExternalDocument externalDocument, CancellationToken cancellation = default);
		/// <summary>
		/// Documents are scoped by company and filtered by the owning record, its object type and
		/// the document type together.
		/// </summary>
		Task<IEnumerable<ExternalDocumentQuery>> GetExternalDocumentsQuery(uint companyId, uint recordId, ExternalDocumentType documentType, ObjectMaster objectType, CancellationToken cancellation = default);
		Task<IEnumerable<ExternalDocumentQuery>> GetCustomerExternalDocumentsQuery(uint companyId, uint customerId, CancellationToken cancellation = default);
		/// <summary>
		/// Returns a signed id, unlike the unsigned id from the external document insert.
		/// </summary>
		Task<int> CreateExternalScannedDocument(ExternalScannedDocument entry);
	}
}
