/*
 * Holds one scanned item for a customer: scan date and type, check number, account name, routing
 * number, raw MICR text, front and back images as strings and an object store flag.
 */
using Zenlaria.Lms.Api.Enumeration;

namespace Zenlaria.Shared.Api.Models.Document
{
    public class ExternalScannedDocument
    {
        public uint Id { get; set; }

        public uint CompanyId { get; set; }

        public uint UserId { get; set; }

        public uint CustomerId { get; set; }

        public uint HdrId { get; set; }

        public DateTime ScanDate { get; set; }

        public ScanType Scan_Type { get; set; }

        public string? Check_Num { get; set; }

        public string? Account_Name { get; set; }

        public string? Routing_Num { get; set; }

        public string? Raw_Micr { get; set; }

        public string? Img_Front { get; set; }

        public string? Img_Back { get; set; }

        public bool Is_Obj_Store { get; set; }
    
    }
}
