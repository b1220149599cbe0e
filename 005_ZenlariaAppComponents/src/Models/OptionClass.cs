using System.ComponentModel;

namespace Zenlaria.App.Components.Models;

/// <summary>
/// Represents different classes of options for various categories.
/// </summary>
public enum OptionClass
{
    /// <summary>
    /// No specific option class.
    /// </summary>
    [Description("None")]
    None = 0,

    /// <summary>
    /// Represents a class for customer address types.
    /// </summary>
    [Description("Customer Address Types")]
    CustomerAddressTypes = 1,

    /// <summary>
    /// Represents a class phone types.
    /// </summary>
    [Description("Phone Types")]
    PhoneTypes = 2,

    /// <summary>
    /// Represents a class for customer ID types.
    /// </summary>
    [Description("Customer ID Types")]
    CustomerIdTypes = 3,

    /// <summary>
    /// Represents a class for employer phone types.
    /// </summary>
    [Description("Employer Phone Types")]
    EmployerPhoneTypes = 5,

    /// <summary>
    /// Represents a class for Reference Types.
    /// </summary>
    [Description("Reference Types")]
    ReferenceTypes = 6,

    /// <summary>
    /// Represents a class for Heard About Reasons.
    /// </summary>
    [Description("Heard About Reasons")]
    HeardAboutReasons = 7,

    /// <summary>
    /// Represents a class for Appointment Subjects.
    /// </summary>
    [Description("Appointment Subjects")]
    AppointmentSubjects = 8,

    /// <summary>
    /// Represents a class for reasons of a returned check.
    /// </summary>
    [Description("Returned Check Reasons")]
    ReturnedCheckReasons = 10,

    /// <summary>
    /// Represents a class for Customer Eye Colors.
    /// </summary>
    [Description("Customer Eye Color")]
    CustomerEyeColors = 13,

    /// <summary>
    /// Represents a class for Customer Races.
    /// </summary>
    [Description("Customer Race")]
    CustomerRaces = 14,
 
    /// <summary>
    /// Represents a class for Vehicle Body Styles.
    /// </summary>
    [Description("Vehicle Body Style")]
    VehicleBodyStyles = 15,

    /// <summary>
    /// Represents a class for CashPass Products.
    /// </summary>
    [Description("CashPass Products")]
    CashPassProducts = 16,

    /// <summary>
    /// Represents a class for DataX reports that can be pulled based on the type of loan for that store
    /// </summary>
    [Description("DataX Reports")]
    DataxReports = 17,

    /// <summary>
    /// Represents a class for Microbilt reports that can be pulled based on the type of loan for that store
    /// </summary>
    [Description("Microbilt Reports")]
    MicrobiltReports = 18,

    /// <summary>
    /// Represents a class for business types
    /// </summary>
    [Description("Business Types")]
    BusinessTypes = 19,

    /// <summary>
    /// Options for states of a vehicle title lien
    /// </summary>
    [Description("Lien Status")]
    LienStatus = 20,

    /// <summary>
    /// Available override reasons for adjusting check fee amounts.
    /// </summary>
    [Description("Manual Check Fee Override")]
    ManualCheckFeeOverrides = 21,
    
    /// <summary>
    /// The underlying options for any refusal made on a loan
    /// </summary>
    [Description("Refusal Reasons")]
    RefusalReasons = 22,

    /// <summary>
    /// For eligibility settings that can be set to default to opted-out for patrons opted-in by default
    /// </summary>
    [Description("New Customer Default Opt-Outs")]
    NewCustomerOptIns = 23,

    /// <summary>
    /// Option class for the BuildToRepoFeeByDistance store setting.
    /// </summary>
    [Description("Repo Fees Capped by Distance")]
    RepoFeesCappedByDistance = 24,

    /// <summary>
    /// Option class for the CallResults.
    /// </summary>
    [Description("Call Result")]
    CallResults = 25,

    /// <summary>
    /// Option class for the ServicingDispo.
    /// </summary>
    [Description("Servicing Dispo")]
    ServicingDispositions = 26,

    /// <summary>
    /// Option class for the RejectedCheckReasons.
    /// </summary>
    [Description("Rejected Check Reasons")]
    RejectedCheckReasons = 27,

    /// <summary>
    /// Represents a class for Edit Fee Reasons.
    /// </summary>
    [Description("Fee Edit Reasons")]
    EditFeeReasons = 29,

    /// <summary>
    /// Represents a class for Contract Names.
    /// </summary>
    [Description("Contract Name")]
    ContractNames = 31,

    /// <summary>
    /// Represents a class for Loan Brand Names.
    /// </summary>
    [Description("Brand Name")]
    BrandNameOptions = 32,

    /// <summary>
    /// Represents a class for iStream Return Reasons.
    /// </summary>
    [Description("iStream Return Reasons")]
    IStreamReturnReasons = 33,


    /// <summary>
    /// Represents a class for Expenses.
    /// </summary>
    [Description("Expenses")]
    Expenses = 34,

    /// <summary>
    /// Represents a class for Denial Reasons.
    /// </summary>
    [Description("Denial Reasons")]
    DenialReasons = 35,

    /// <summary>
    /// Represents a class for DDA Card Skins.
    /// </summary>
    [Description("DDA Card Skins")]
    DDACardSkins = 36,

    /// <summary>
    /// Represents a class for Live Check Follow-Up Subjects.
    /// </summary>
    [Description("Follow-Up Subjects - Live Checks")]
    LiveCheckFollowUpSubjects = 37,

    /// <summary>
    /// Represents a class for Purpose of Loan.
    /// </summary>
    [Description("Purpose of Loan")]
    PurposeOfLoan = 38,

    /// <summary>
    /// Represents a class for the UContact campaign Id.
    /// </summary>
    [Description("UContact Campaign Id")]
    UContactCampaignId = 39,


    /// <summary>
    /// Represents a class for Additional Information.
    /// </summary>
    [Description("Additional Information")]
    AdditionalInformation = 40,

    /// <summary>
    /// Represents a class for Mode of Transportation.
    /// </summary>
    [Description("Mode of Transportation")]
    ModesOfTransportation = 41,

    /// <summary>
    /// Represents a class for Channels/Mediums
    /// </summary>
    [Description("Channels / Mediums")]
    ChannelsMediums = 42,

    /// <summary>
    /// Represents a class for Loan Tags
    /// </summary>
    [Description("Loan Tags")]
    LoanTags = 43,

    /// <summary>
    /// Represents a class for Withdrawal Reason.
    /// </summary>
    [Description("Withdrawal Reason")]
    WithdrawalReason = 44,

    /// <summary>
    /// Represents a class for Payment Deferral Reason.
    /// </summary>
    [Description("Payment Deferral Reasons")]
    PaymentDeferralReasons = 45,

     /// <summary>
    /// Represents a class for Job Title.
    /// </summary>
    [Description("Job Title")]
    JobTitles = 46,

    /// <summary>
    /// Represents a class for Loan Terms Modification Reasons.
    /// </summary>
    [Description("Loan Terms Modification Reasons")]
    LoanTermsModificationReasons = 47,

    /// <summary>
    /// Represents a class for Industry Sectors.
    /// </summary>
    [Description("Industry Sector")]
    IndustrySectors = 48,

    /// <summary>
    /// Represents a class for Employers.
    /// </summary>
    [Description("Employer")]
    Employers = 49,

    /// <summary>
    /// Represents a class for Insurance Cancallation Reasons.
    /// </summary>
    [Description("Insurance Cancellation Reasons")]
    CancelInsuranceReasons = 50,

    /// <summary>
    /// Represents a class for OFAC Whitelist Reasons.
    /// </summary>
    [Description("OFAC Whitelist Reasons")]
    OFACWhitelistReasons = 51,

    /// <summary>
    /// Represents Proof Of Income for underwriting form
    /// </summary>
    [Description("Proof Of Income")]
    ProofOfIncome = 52,

    /// <summary>
    /// Represents a class for Partner Classifications.
    /// </summary>
    [Description("Partner Classification")]
    PartnerClassifications = 53,

    /// <summary>
    /// Represents a class for Heard about loan level.
    /// </summary>
    [Description("Heard About - Loan Level")]
    HeardAboutLoanLevels = 54,

    /// <summary>
    /// Represents a class for Time in the US.
    /// </summary>
    [Description("Time in the U.S.")]
    TimeInTheUs = 55,

    /// <summary>
    /// Represents a class for Bankruptcy Basis of Claim.
    /// </summary>
    [Description("Bankruptcy Basis of Claim")]
    BankruptcyClaimBasis = 56,

    /// <summary>
    /// Represents a class for Bankruptcy Statement of Intention.
    /// </summary>
    [Description("Bankruptcy Statement of Intention")]
    BankruptcyStatementInttention = 57,

    /// <summary>
    /// Represents a class for Insurance Policy Status.
    /// </summary>
    [Description("Insurance Policy Status")]
    InsurancePolicyStatus = 58,

    /// <summary>
    /// Represents a class for Bank Names.
    /// </summary>
    [Description("Bank Names")]
    BankNames = 61,

    /// <summary>
    /// Represents a class for Decision Engine Treatment Codes.
    /// </summary>
    [Description("DE Treatment Codes")]
    DecisionEngineTreatmentCodes = 62,

    /// <summary>
    /// Represents a class for Additional Property Information.
    /// </summary>
    [Description("Additional Property Information")]
    AdditionalPropertyInformation = 63,

    /// <summary>
    /// Represents a class for Bank Verification Methods.
    /// </summary>
    [Description("Bank Verification Methods")]
    BankVerificationMethods = 64,

    /// <summary>
    /// Represents a class for ID Verification.
    /// </summary>
    [Description("Id Verification")]
    IdVerification = 65,

    /// <summary>
    /// Represents a class for Employer Verification Methods.
    /// </summary>
    [Description("Employer Verification Methods")]
    EmployerVerificationMethods = 66
}
