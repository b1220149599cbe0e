using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration;

/// <summary>
/// OptionClassType
/// </summary>
public enum OptionClassType
{
    /// <summary>
    /// Customer Address Types
    /// </summary>
    [Description("Customer Address Types")]
    CustomerAddressTypes = 1,

    /// <summary>
    /// Phone Types
    /// </summary>
    [Description("Phone Types")]
    PhoneTypes,

    /// <summary>
    /// Customer ID Types
    /// </summary>
    [Description("Customer ID Types")]
    CustomerIdTypes,

    /// <summary>
    /// Employer Phone Types
    /// </summary>
    [Description("Employer Phone Types")]
    EmployerPhoneTypes = 5,

    /// <summary>
    /// Reference Types
    /// </summary>
    [Description("Reference Types")]
    ReferenceTypes,

    /// <summary>
    /// Heard About Reasons
    /// </summary>
    [Description("Heard About Reasons")]
    HeardAboutReasons,

    /// <summary>
    /// Appointment Subjects
    /// </summary>
    [Description("Appointment Subjects")]
    AppointmentSubjects,

    /// <summary>
    /// Returned Check Reasons
    /// </summary>
    [Description("Returned Check Reasons")]
    ReturnedCheckReasons = 10,

    /// <summary>
    /// Eye Color
    /// </summary>
    [Description("Customer Eye Color")]
    CustomerEyeColors = 13,

    /// <summary>
    /// Race
    /// </summary>
    [Description("Customer Race")]
    CustomerRaces,

    /// <summary>
    /// Vehicle Body Style
    /// </summary>
    [Description("Vehicle Body Style")]
    VehicleBodyStyles,

    /// <summary>
    /// CashPass Product
    /// </summary>
    [Description("CashPass Products")]
    CashPassProducts = 16,

    /// <summary>
    /// DataX Report
    /// </summary>
    [Description("DataX Reports")]
    DataxReports = 17,

    /// <summary>
    /// Microbilt Report
    /// </summary>
    [Description("Microbilt Reports")]
    MicrobiltReports = 18,

    /// <summary>
    /// Business Type
    /// </summary>
    [Description("Business Types")]
    BusinessTypes = 19,

    /// <summary>
    /// Lien Status
    /// </summary>
    [Description("Lien Status")]
    LienStatus,

    /// <summary>
    /// Manual Check Fee Override
    /// </summary>
    [Description("Manual Check Fee Override")]
    ManualCheckFeeOverrides = 21,

    /// <summary>
    /// Refusal Reasons
    /// </summary>
    [Description("Refusal Reasons")]
    RefusalReasons = 22,

    /// <summary>
    /// New Customers Opt-Ins
    /// </summary>
    [Description("New Customer Default Opt-Outs")]
    NewCustomerOptIns = 23,

    /// <summary>
    /// Repo Fees Capped by Distance
    /// </summary>
    [Description("Repo Fees Capped by Distance")]
    RepoFeesCappedByDistance = 24,

    /// <summary>
    /// Call Results
    /// </summary>
    [Description("Call Result")]
    CallResults = 25,

    /// <summary>
    /// Servicing Dispositions
    /// </summary>
    [Description("Servicing Dispo")]
    ServicingDispositions = 26,

    /// <summary>
    /// Rejected Check Reasons
    /// </summary>
    [Description("Rejected Check Reasons")]
    RejectedCheckReasons = 27,

    /// <summary>
    /// Edit Fee Reason
    /// </summary>
    [Description("Fee Edit Reasons")]
    EditFeeReasons = 29,

    /// <summary>
    /// Contract Name
    /// </summary>
    [Description("Contract Name")]
    ContractNames = 31,

    /// <summary>
    /// Brand Name
    /// </summary>
    [Description("Brand Name")]
    BrandNameOptions = 32,

    /// <summary>
    /// iStream Return Reasons
    /// </summary>
    [Description("iStream Return Reasons")]
    IStreamReturnReasons = 33,

    /// <summary>
    /// Expenses
    /// </summary>
    [Description("Expenses")]
    Expenses = 34,

    /// <summary>
    /// Denials Reasons
    /// </summary>
    [Description("Denial Reasons")]
    DenialReasons = 35,

    /// <summary>
    /// DDA Card Skins
    /// </summary>
    [Description("DDA Card Skins")]
    DDACardSkins = 36,

    /// <summary>
    /// Follow-Up Subject - Live Check Queue
    /// </summary>
    [Description("Follow-Up Subjects - Live Checks")]
    LiveCheckFollowUpSubjects = 37,

    /// <summary>
    /// Payment Purpose
    /// </summary>
    [Description("Purpose of Loan")]
    PurposeOfLoan = 38,

    /// <summary>
    /// uContact Campaign Id
    /// </summary>
    [Description("UContact Campaign Id")]
    UContactCampaignId = 39,

    /// <summary>
    /// Additional Information
    /// </summary>
    [Description("Additional Information")]
    AdditionalInformation = 40,

    /// <summary>
    /// Mode of Transportation
    /// </summary>
    [Description("Mode of Transportation")]
    ModesOfTransportation = 41,

    /// <summary>
    /// Channels/Mediums
    /// </summary>
    [Description("Channels / Mediums")]
    ChannelsMediums = 42,

    /// <summary>
    /// Loan Tags
    /// </summary>
    [Description("Loan Tags")]
    LoanTags = 43,

    /// <summary>
    /// Withdrawal Reason
    /// </summary>
    [Description("Withdrawal Reason")]
    WithdrawalReason = 44,

    /// <summary>
    /// Payment Deferral Reasons
    /// </summary>
    [Description("Payment Deferral Reasons")]
    PaymentDeferralReasons = 45,

    /// <summary>
    /// Job Title
    /// </summary>
    [Description("Job Title")]
    JobTitles = 46,

    /// <summary>
    /// Loan Terms Modification Reason
    /// </summary>
    [Description("Loan Terms Modification Reasons")]
    LoanTermsModificationReasons = 47,

    /// <summary>
    /// Industry/Sector
    /// </summary>
    [Description("Industry Sector")]
    IndustrySectors = 48,

    /// <summary>
    /// Employer
    /// </summary>
    [Description("Employer")]
    Employers = 49,

    /// <summary>
    /// Insurance Cancellation Reasons
    /// </summary>
    [Description("Insurance Cancellation Reasons")]
    CancelInsuranceReasons = 50,

    /// <summary>
    /// OFAC Whilelist Reasons
    /// </summary>
    [Description("OFAC Whitelist Reasons")]
    OFACWhitelistReasons = 51,

    /// <summary>
    /// Description supplies the display text for this category.
    /// </summary>
    [Description("Proof Of Income")]
    ProofOfIncome = 52,

    /// <summary>
    /// Partner Classification
    /// </summary>
    [Description("Partner Classification")]
    PartnerClassifications = 53,
    
    /// <summary>
    /// Heard About Loan Level
    /// </summary>
    [Description("Heard About - Loan Level")]
    HeardAboutLoanLevels = 54,

    /// <summary>
    /// Time in the United States
    /// </summary>
    [Description("Time in the U.S.")]
    TimeInTheUs = 55,

    /// <summary>
    /// Values 56 and 57 follow on from 55; 59 and 60 are skipped before BankNames.
    /// </summary>
    [Description("Bankruptcy Basis of Claim")]
    BankruptcyClaimBasis = 56,

    [Description("Bankruptcy Statement of Intention")]
    BankruptcyStatementInttention = 57,

    /// <summary>
    /// Insurance Policy Status
    /// </summary>
    [Description("Insurance Policy Status")]
    InsurancePolicyStatus = 58,

    /// <summary>
    /// Bank Names
    /// </summary>
    [Description("Bank Names")]
    BankNames = 61,

    /// <summary>
    /// DE treatment codes
    /// </summary>
    [Description("DE Treatment Codes")]
    DecisionEngineTreatmentCodes = 62,

    /// <summary>
    /// Additional Property Information
    /// </summary>
    [Description("Additional Property Information")]
    AdditionalPropertyInformation = 63,

    /// <summary>
    /// Bank Verification
    /// </summary>
    [Description("Bank Verification Methods")]
    BankVerificationMethods = 64,

    /// <summary>
    /// ID Verification
    /// </summary>
    [Description("Id Verification")]
    IdVerification = 65,

    /// <summary>
    /// Employer Verification
    /// </summary>
    [Description("Employer Verification Methods")]
    EmployerVerificationMethods = 66,
}
