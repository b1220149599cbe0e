/*
 * States of a document requested from a customer, numbered 1 to 7 with no zero member.
 * Descriptions for 1 to 5 pair English with Spanish, separated by a slash; Error and Pending carry
 * English only.
 */
using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration.Document
{
    public enum CustomerRequestedDocumentStatus
    {
        [Description("Requested / Solicitado")] 
        Requested = 1,
        [Description("Received / Recibido")] 
        Received = 2,
        [Description("Approved / Aprobado")] 
        Approved = 3,
        [Description("Resent / Reenviado")] 
        Resent = 4,
        [Description("Rejected / Rechazado")] 
        Rejected = 5,

        [Description("Error")] 
        Error = 6,
        [Description("Pending")] 
        Pending = 7,
    }
}
