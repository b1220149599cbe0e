/*
 * Upload kinds stored as short, numbered 0 (Unknown) to 5 (Video).
 */
namespace Zenlaria.Lms.Api.Enumeration;

public enum UploadType : short
{
    Unknown = 0,
    CheckScan,
    IdScan,
    CustomerPhoto,
    Document,
    Video
}
