/*
 * Document kinds a customer can upload through the portal, each with display text in its
 * Description attribute.
 */
using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration.CustomerPortal
{
    /// <summary>
    /// The values are sparse (2, 4, 5, 12, 20, 32, 35, 36, 51), so there is no member for zero and
    /// no contiguous range to step through.
    /// </summary>
    public enum CustomerPortalConfigurationDocumentType : int
	{
		[Description("VehicleTitle")] 
		VehicleTitle = 2,
        [Description("Bank Statement")]
        BankStatement = 4,
        [Description("Pay Stub")]
        PayStub = 5,
        [Description("Military Id")]
        MilitaryId = 12,
        [Description("Customer Id")]
        CustomerId = 20,
        [Description("Bill")]
        Bill = 32,
        [Description("Drivers License")]
        DriversLicense = 35,
        [Description("Ssn Itin")]
        SsnItin = 36,
        [Description("Proof Of Loan Payment")]
        ProofOfLoanPayment = 51,
	}
}
