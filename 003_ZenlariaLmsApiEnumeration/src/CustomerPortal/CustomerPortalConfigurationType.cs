/*
 * Lists the portal settings that can be configured, each with display text in its Description
 * attribute; None, described as Default Value, is zero.
 */
using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration.CustomerPortal
{
    /// <summary>
    /// Values run without gaps from 0 to 32, skip 33 to 38, then resume at 39 to 45, so a new
    /// setting must not reuse any taken number.
    /// </summary>
    public enum CustomerPortalConfigurationType : int
	{
        [Description("Default Value")]
        None = 0,
        [Description("Company Logo")]
        CompanyLogo = 1,
        [Description("Available Funds")]
        AvailableFunds = 2,
        [Description("No Active Loan")]
        NoActiveLoan = 3,
        [Description("Home Page Marketing")]
        HomePageMarketing = 4,
        [Description("Support Number")]
        SupportNumber = 5,
        [Description("Support Url")]
        SupportUrl = 6,
        [Description("Maximum Days For Future Payments")]
        MaximumDaysForFuturePayments = 7,
        [Description("Primary Color")]
        PrimaryColor = 8,
        [Description("Accent Color")]
        AccentColor = 9,
        [Description("New Loan Button Text")]
        NewLoanButtonText = 10,
        [Description("Disable Make a Payment When an ACH is Scheduled")]
        DisableMakePaymentWhenACHScheduled = 11,
        [Description("Hide Get Cash Now")]
        HideGetCashNow = 12,
        [Description("Enroll Auto Pay")]
        EnrollAutoPay = 13,
        [Description("Home Page Application Message")]
        HomePageApplicationMessage = 14,
        [Description("Disable Get Cash Now When a Customer has an Item in Collections")]
        DisableGetCashNowWhenInCollections = 15,
        /// <summary>
        /// The message settings from 16 to 24 each name a document kind found in
        /// CustomerPortalConfigurationDocumentType, but the numbers differ (BankStatement is 4
        /// there, its message 16 here), so a value cannot be cast from one enum to the other.
        /// </summary>
        [Description("Bank Statment Message")]
        BankStatmentMessage = 16,
        [Description("Pay Stub Message")]
        PayStubMessage = 17,
        [Description("Drivers License Message")]
        DriversLicenseMessage = 18,
        [Description("Ssn Message")]
        SsnMessage = 19,
        [Description("Customer Id Message")]
        CustomerIdMessage = 20,
        [Description("Military Id Message")]
        MilitaryIdMessage = 21,
        [Description("Vehicle Title Message")]
        VehicleTitleMessage = 22,
        [Description("Proof Of Loan Payment Message")]
        ProofOfLoanPaymentMessage = 23,
        [Description("Bill Payment Message")]
        BillPaymentMessage = 24,
        [Description("Application Source")]
        ApplicationSource = 25,
        [Description("Mobile Number As UserName")]
        MobileNumberAsUserName = 26,
        [Description("New Loan Application UI")]
        NewLoanApplicationUI = 27,
        [Description("Customer Portal Bank Connect URL")]
        CustomerPortalBankConnectURL = 28,
        /// <summary>
        /// This setting and MobileLockDuration at 31 both govern locking of mobile accounts, yet
        /// they are not adjacent numbers.
        /// </summary>
        [Description("Lock Mobile Account After Failed Attempts")]
        LockMobileAccountAfterFailedAttempts = 29,
        /// <summary>
        /// This preference sits at 30, apart from SupportNumber at 5; the email pair,
        /// CustomerSupportEmail and SupportEmailPreference, sits together at 42 and 43.
        /// </summary>
        [Description("Customer Portal Support Contact Number Preference")]
        SupportNumberPreference = 30,
        [Description("Duration Of Lock On Mobile Account")]
        MobileLockDuration = 31,
        [Description("Make A Payment")]
        MakeAPayment = 32,
        /// <summary>
        /// Numbering restarts here at 39 after the gap following MakeAPayment at 32.
        /// </summary>
        [Description("Borrowworks Resolve Button Text")]
        BorrowworksResolveButtonText = 39,
        [Description("Borrowworks Card Title")]
        BorrowworksCardTitle = 40,
        [Description("Borrowworks Card Description")]
        BorrowworksCardDescription = 41,
        [Description("Customer Support Email")]
        CustomerSupportEmail = 42,
        [Description("Customer Support Email Preference")]
        SupportEmailPreference = 43,
        [Description(" Loan Offers Page: Funding Method")]
        FundingMethod = 44,
        [Description("Loans Offers Page: Electronic Auto Payment")]
        ElectronicAutoPayment = 45
    }
}
