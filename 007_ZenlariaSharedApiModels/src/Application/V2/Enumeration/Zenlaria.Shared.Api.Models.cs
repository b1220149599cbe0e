/*
 * Enumerations and one interface shared as API model types for applications, customers, banking,
 * bulk uploads, funding, loans, feature flags and custom-field validation. Most members have
 * explicit integer values, so a number sent over the API or stored elsewhere keeps its meaning if
 * members are reordered. Many members carry a System.ComponentModel.Description attribute holding
 * display text that can differ from the member name. The types hold no logic and share no state.
 */
namespace Zenlaria.Shared.Api.Models.Application.V2.Enumeration
{
    /// <summary>
    /// Status of an external lead. Funded, Denied, Expired, Resubmitted, Withdrawn and Incomplete
    /// have no Description attribute, so a lookup of that attribute finds nothing for them and must
    /// fall back to another source, such as the member name.
    /// </summary>
    public enum ExternalLeadStatusType
    {
        /// <summary>
        /// Zero is the default for an unset field, so a lead whose status was never assigned reads
        /// as None.
        /// </summary>
        [global::System.ComponentModel.Description("Default Value")]
        None = 0,

        [global::System.ComponentModel.Description("New")]
        NewLead = 1,

        [global::System.ComponentModel.Description("In Progress")]
        InProgress = 2,

        [global::System.ComponentModel.Description("Pending eSig")]
        PendingESig = 3,

        [global::System.ComponentModel.Description("Pending Review")]
        PendingReview = 4,

        [global::System.ComponentModel.Description("Approved for Funding")]
        ApprovedForFunding = 5,

        Funded = 6,

        Denied = 7,

        /// <summary>
        /// The display text "Fraud/Escalation" differs from the member name, so matching on the
        /// description will not find "FraudSuspected".
        /// </summary>
        [global::System.ComponentModel.Description("Fraud/Escalation")]
        FraudSuspected = 8,

        Expired = 9,

        Resubmitted = 10,

        Withdrawn = 11,
        
        Incomplete = 12
    }

    /// <summary>
    /// Declares int explicitly, which is also the default underlying type, so the stored values
    /// stay 0, 1 and 2.
    /// </summary>
    public enum OwnershipType : int
    {
        NotSpecified = 0,
        Own = 1,
        Rent = 2
    }


    /// <summary>
    /// Values are implicit: Weekly is 0 and Monthly is 3. An unset field therefore reads as Weekly,
    /// and inserting a member anywhere but the end renumbers every member after it.
    /// </summary>
    public enum PayFrequency
    {
        Weekly,
        BiWeekly,
        SemiMonthly,
        Monthly,
    }

    /// <summary>
    /// TransUnion is 1 and there is no zero member, so default(Provider) is 0, a value with no
    /// name.
    /// </summary>
    public enum Provider
    {
        [global::System.ComponentModel.Description("Trans Union")]
        TransUnion = 1,
    }

    /// <summary>
    /// Implicit values make Text 0, the value an unset field takes.
    /// </summary>
    public enum SigningAreaFieldType
    {
        Text,
        Radio,
        Checkbox,
    }

    /// <summary>
    /// Disability is the only member and has the implicit value 0, so an unset field cannot be told
    /// apart from Disability.
    /// </summary>
    public enum SocialSecurityIncomeType
    {
        Disability
    }
}

namespace Zenlaria.Shared.Api.Models.Application.V2.Enumeration.Customer
{
    public enum BankAccountType
    {
        Unknown = 0,

        Checking = 1,

        Savings = 2
    }

    /// <summary>
    /// Each value is a distinct power of two, so several methods can be combined into one integer;
    /// Marketing_eMail | Business_eMail is 4 | 128 = 132. Without a Flags attribute, ToString on
    /// 132 returns "132" rather than the member names, and with no zero member, 0 means no method
    /// is selected.
    /// </summary>
    public enum CommunicationMethod            
    {
        [global::System.ComponentModel.Description("Marketing - Text Message")]
        Marketing_TextMessage = 1,

        [global::System.ComponentModel.Description("Marketing - Telephone")]
        Marketing_Telephone = 2,

        [global::System.ComponentModel.Description("Marketing - Email")]
        Marketing_eMail = 4,

        [global::System.ComponentModel.Description("Marketing - Direct Mail")]
        Marketing_DirectMail = 8,

        [global::System.ComponentModel.Description("Privacy - Creditworthiness")]
        Privacy_Creditworthiness = 16,

        [global::System.ComponentModel.Description("Privacy - Affiliate Marketing")]
        Privacy_AffiliateMarketing = 32,

        [global::System.ComponentModel.Description("Business - Text Message")]
        Business_TextMessage = 64,

        [global::System.ComponentModel.Description("Business - Email")]
        Business_eMail = 128,

        [global::System.ComponentModel.Description("Business - Telephone")]
        Business_Telephone = 256,

        /// <summary>
        /// The DDA variants continue the doubling at 512, 1024, 2048 and 4096, so they combine with
        /// the earlier bits without overlapping them.
        /// </summary>
        [global::System.ComponentModel.Description("Marketing - Text Message DDA")]
        Marketing_TextMessageDDA = 512,

        [global::System.ComponentModel.Description("Business - Text Message DDA")]
        Business_TextMessageDDA = 1024,

        [global::System.ComponentModel.Description("Marketing - Email DDA")]
        Marketing_EmailDDA = 2048,

        [global::System.ComponentModel.Description("Business - Email DDA")]
        Business_EmailDDA = 4096
    }

    /// <summary>
    /// None is 0, and the other statuses are numbered one after another from 1 to 18.
    /// </summary>
    public enum CustomerStatus
    {
        None = 0,
        Good = 1,
        Bankrupt = 2,
        Bad = 3,
        Declined = 4,
        Legal = 5,
        Inactive = 6,
        Deceased = 7,
        PendingActivation = 8,
        NotLicensed = 9,
        DoneBorrowing = 10,
        HomeOfficeCollections = 11,
        PaymentPlan = 12,
        DebtConsolidation = 13,
        Merged = 14,
        Sold = 15,
        ActiveMilitary = 16,
        DataVerify = 17,
        Prospect = 18
    }

    /// <summary>
    /// SSN is 0, so an unset match kind reads as SSN.
    /// </summary>
    public enum SearchMatch
    {
        SSN = 0,
        Phone = 1,
        EmailAddress = 2,
        Birthdate = 3
    }
}

namespace Zenlaria.Shared.Api.Models.Bank.OmniaPay
{
    public enum BankProcessorType
    {
        None = 0,
        Finix = 1
    }
}

namespace Zenlaria.Shared.Api.Models.BulkDataUpload
{
    /// <summary>
    /// ConfigurationError is 0, so an unset status reads as a configuration error rather than
    /// Success.
    /// </summary>
    public enum DataUploadStatus
    {
        ConfigurationError = 0,

        OtherError = 1,

        Success = 2
    }
}

namespace Zenlaria.Shared.Api.Models.CustomerPortal
{
    public enum FundingMethod
    {
        [global::System.ComponentModel.Description("None")]
        None = 0,

        [global::System.ComponentModel.Description("Cash")]
        Cash = 1,

        [global::System.ComponentModel.Description("Check")]
        Check = 2,

        [global::System.ComponentModel.Description("Card")]
        Card = 3,

        /// <summary>
        /// The member is named ACH but its display text is "Next Day ACH"; same-day and delayed ACH
        /// are separate values, 13 and 18.
        /// </summary>
        [global::System.ComponentModel.Description("Next Day ACH")]
        ACH = 4,

        [global::System.ComponentModel.Description("Card (Manual)")]
        CardManual = 5,

        [global::System.ComponentModel.Description("Other")]
        Other = 6,

        [global::System.ComponentModel.Description("Cart")]
        Cart = 7,

        [global::System.ComponentModel.Description("Global Express MO")]
        GlobalExpressMoneyOrder = 8,

        [global::System.ComponentModel.Description("Western Union")]
        WesternUnion = 9,

        [global::System.ComponentModel.Description("Bank Wire")]
        BankWire = 10,

        [global::System.ComponentModel.Description("ACH (Manual)")]
        AchManual = 11,

        [global::System.ComponentModel.Description("DDA")]
        DDA = 12,

        [global::System.ComponentModel.Description("Same Day ACH")]
        SameDayACH = 13,

        [global::System.ComponentModel.Description("MoneyGram")]
        MoneyGram = 14,

        [global::System.ComponentModel.Description("Direct Payment to Partner")]
        DirectPaymentToPartner = 15,

        [global::System.ComponentModel.Description("Push to Card")]
        PushtoCard = 16,

        [global::System.ComponentModel.Description("FIS Prepaid Card")]
        FisPrepaidCard = 17,

        [global::System.ComponentModel.Description("Delayed ACH")]
        DelayedAch = 18,

        [global::System.ComponentModel.Description("Dash Card")]
        DashCard = 19
    }
}

namespace Zenlaria.Shared.Api.Models.Loan
{
    /// <summary>
    /// Values start at 1, so default(FundLoanResultStatus) is 0, a value with no name rather than
    /// Success.
    /// </summary>
    public enum FundLoanResultStatus
    {
        Success = 1,
        LoanExpired = 2,
        LoanAlreadyFunded = 3,
        LoanRequiresSignature = 4,
        VeritecFailed = 5
    }

    /// <summary>
    /// Like FundLoanResultStatus, there is no zero member, so an unassigned signer type is an
    /// unnamed 0.
    /// </summary>
    public enum LoanSignerType
    {
        Primary = 1,
        Cosigner = 2,
        Coowner = 3,
        Lender = 4
    }
}

namespace Zenlaria.Shared.Api.Models.System
{
    /// <summary>
    /// Unknown is 0, so an unset flag type reads as Unknown. Display text does not always follow
    /// the member name, for example "Sbt2.0" for SbtV2.
    /// </summary>
    public enum FeatureFlagType
    {
        [global::System.ComponentModel.Description("Unknown")]
        Unknown = 0,

        [global::System.ComponentModel.Description("New Offers Page")]
        NewOffersPage = 1,

        [global::System.ComponentModel.Description("Blazor Customer Page")]
        BlazorCustomerPage = 2,

        [global::System.ComponentModel.Description("New Refinance Page")]
        NewRefinancePage = 3,

        [global::System.ComponentModel.Description("ComponentWorkflow")]
        ComponentWorkflow = 4,

        [global::System.ComponentModel.Description("BlazorCustomerPortal")]
        BlazorCustomerPortal = 5,

        [global::System.ComponentModel.Description("Prequalification Page")]
        PrequalificationPage = 6,

        [global::System.ComponentModel.Description("RetailPortalNewLoanApplication Page")]
        RetailPortalNewLoanApplicationPage = 7,

        [global::System.ComponentModel.Description("OmniaPay")]
        OmniaPay = 8,

        [global::System.ComponentModel.Description("DorsaviaStatements")]
        GenerateStatementForDorsavia = 9,

        [global::System.ComponentModel.Description("LoanModelOffersChannels")]
        LoanModelOfferChannels = 10,

        [global::System.ComponentModel.Description("Sbt2.0")]
        SbtV2 = 11,

        /// <summary>
        /// Has no Description attribute, unlike the other flags.
        /// </summary>
        OmniaCustomerReadWrite = 12,

        /// <summary>
        /// No member uses 13; values jump from 12 to 14, and because every value is explicit the
        /// gap does not shift the later numbers.
        /// </summary>
        [global::System.ComponentModel.Description("WELMEVAN LOC Loan Model Skip Accrual Booking")]
        LOCLoanModelSkipAccrualBooking = 14,

        [global::System.ComponentModel.Description("Display Alternate Loan ID Input Field")]
        DisplayAlternateLoanIdInputField = 15,

        [global::System.ComponentModel.Description("Variable Interest Rate Type")]
        VariableInterestRateType = 16,

        [global::System.ComponentModel.Description("Transactions Add Security Group")]
        TransactionsAddSecurityGroup = 17,

        [global::System.ComponentModel.Description("Alternate Transaction History Security Group")]
        AltTransactionHistorySecurityGroup = 18,

        [global::System.ComponentModel.Description("Rename Voids to Reversals")]
        RenameVoidsToReversals = 19,

        [global::System.ComponentModel.Description("Display Personal Property Section")]
        DisplayPersonalPropertySection = 20,

        [global::System.ComponentModel.Description("Do not mask PII information")]
        DoNotMaskPIIInformation = 21,

        [global::System.ComponentModel.Description("Retail Portal Activity Queue")]
        RetailPortalUseActivityQueue = 22
    }
}

namespace Zenlaria.Shared.Api.Models.System.CustomFields
{
    /// <summary>
    /// Holds one custom field's raw string input with optional date and decimal forms, together
    /// with whether it is required and an error message, so one object carries both the input and
    /// the validation outcome. Every property is settable.
    /// </summary>
    public interface ICustomFieldValidationModel
    {
        /// <summary>
        /// Unsigned, so a type id is never negative.
        /// </summary>
        uint TypeId { get; set; }

        bool IsRequired { get; set; }

        /// <summary>
        /// Raw text of the field; DateValue and DecimalValue are nullable and stay null when no
        /// value of that kind is set.
        /// </summary>
        string Value { get; set; }

        global::System.DateTime? DateValue { get; set; }

        decimal? DecimalValue { get; set; }

        /// <summary>
        /// Settable along with the inputs, so one instance can be passed into validation and come
        /// back with its result.
        /// </summary>
        string ErrorMessage { get; set; }
    }
}
