/*
 * Lists the result codes a BlackBook vehicle-data reply can carry, each with readable text in its
 * Description attribute; Success is 0 and failures run from 1 to 22.
 */
using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration.BlackBook
{
    /// <summary>
    /// Every member has an explicit value, so reordering members keeps each code fixed; an integer
    /// outside 0 to 22 still casts to this type but matches no member.
    /// </summary>
    public enum ReturnCode : int
    {
        [Description("Success")]
        Success = 0,
        [Description("Invalid Country")]
        InvalidCountry = 1,
        [Description("Invalid Frequency")]
        InvalidFrequency = 2,
        [Description("Invalid Vehicle Type")]
        InvalidVehicleType = 3,
        [Description("Unexpected Error")]
        UnexpectedError = 4,
        [Description("Permission Denied for the requested country ")]
        PermissionDeniedForCountry = 5,
        [Description("Permission Denied for the requested vehicle type ")]
        PermissionDeniedForVehicleType = 6,
        [Description("Permission Denied for the requested frequency ")]
        PermissionDeniedForFrequency = 7,
        [Description("Permission Denied ")]
        PermissionDenied = 8,
        [Description("Vehicle Not Found ")]
        VehicleNotFound = 9,
        [Description("No Add/Deducts Found ")]
        NoAddDeductsFound = 10,
        [Description("No Mileage Adjustments Found ")]
        NoMileageAdjustmentsFound = 11,
        [Description("No Colors Found ")]
        NoColorsFound = 12,
        [Description("PDF Specification Not Found ")]
        PDFSpecificationNotFound = 13,
        [Description("Photo Not Found ")]
        PhotoNotFound = 14,
        [Description("Standard Equipment Not Found ")]
        StandardEquipmentNotFound = 15,
        [Description("Drilldown Info Not Found ")]
        DrilldownInfoNotFound = 16,
        [Description("Invalid Date ")]
        InvalidDate = 17,
        [Description("Invalid Photo Size Requested ")]
        InvalidPhotoSizeRequested = 18,
        [Description("Invalid Parameter ")]
        InvalidParameter = 19,
        [Description("Invalid State ")]
        InvalidState = 20,
        /// <summary>
        /// The limit of 1000 exists only in this description text; no member or constant holds it
        /// as a number.
        /// </summary>
        [Description("Batch too large - maximum size is 1000 ")]
        BatchTooLarge = 21,
        /// <summary>
        /// The description reports a partial result, with all vehicles for the VIN returned, so
        /// this code can come with data rather than an empty reply.
        /// </summary>
        [Description("Requested UVC not found for this VIN, returning all vehicles with requested VIN ")]
        RequestUVCNotFound = 22,
    }
}
