/*
 * Categories numbered 0 to 6; the text in trailing comments is not attached to the values.
 */
namespace Zenlaria.Lms.Api.Enumeration;

public enum DataDictionaryCategory
{
    None = 0,
    UndoData = 1,
    LoanVarData = 2, // = "LoanVData"
    DocumentData = 3, // = "Document"
    ACHData = 4, // = "ACH"
    CustomerData = 5, // = "Cust"
    InsuranceOptOut = 6
}
