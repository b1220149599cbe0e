/*
 * Formats a consent document can take; Unknown is zero and the default.
 */
namespace Zenlaria.Lms.Api.Enumeration.Document
{
	public enum ApplicationConsentDocumentType : int
	{
		Unknown = 0,
		PdfDocument = 1,
		HtmlTemplate = 2,
		TxtDocument = 3
	}
}
