/*
 * Ways a signature can be captured, each with display text; None is zero and so the default.
 */
using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration.Document
{
    public enum SignatureDevice : int
    {
        [Description("None")]
        None = 0,
        [Description("Integrated Pad")]
        IntegratedPad = 1,
        [Description("DocuSign")]
        DocuSign = 2,
        [Description("SignaSure")]
        SignaSure = 3,
        [Description("Zenlaria Esign URL")]
        ZenlariaEsignUrl = 4
    };
}
