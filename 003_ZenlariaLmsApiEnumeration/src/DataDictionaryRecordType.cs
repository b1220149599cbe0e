/*
 * Data dictionary record types numbered explicitly 0 to 8, with None as the zero default.
 */
namespace Zenlaria.Lms.Api.Enumeration;

public enum DataDictionaryRecordType
{
    None = 0,
    TransItem = 1,
    TtlVehicle = 2,
    TransHdrRefinance = 3,
    TransHdr = 4,
    ApplicationId = 5,
    AchSched = 6,
    CustomerId = 7,
    TransHdrTilaContent = 8
}
