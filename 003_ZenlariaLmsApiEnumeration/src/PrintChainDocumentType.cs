namespace Zenlaria.Lms.Api.Enumeration;

/// <summary>
/// Defines the type of document being printed
/// </summary>
public enum PrintChainDocumentType
{
    /// <summary>
    /// Unknown or default
    /// </summary>
    Unknown = 0,
    
    /// <summary>
    /// PDF document (already rendered)
    /// </summary>
    PdfDocument = 1,
    
    /// <summary>
    /// HTML template (will be processed)
    /// </summary>
    HtmlTemplate = 2,
    
    /// <summary>
    /// Text document (already rendered)
    /// </summary>
    TxtDocument = 3
}
