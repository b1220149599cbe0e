using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration;

/// <summary>
/// Type of external document.
/// </summary>
public enum ExternalDocumentType
{
    /// <summary>
    /// No Document Type Specified
    /// </summary>
    [Description("No Document Type Specified")]
    None = 0,
    
    /// <summary>
    /// Contract document
    /// </summary>
    [Description("Contract")]
    Contract = 1,
    
    /// <summary>
    /// Title / Escritura document
    /// </summary>
    [Description("Title / Título")]
    Title = 2,
    
    /// <summary>
    /// Miscellaneous document
    /// </summary>
    [Description("Miscellaneous")]
    Miscellaneous = 3,
    
    /// <summary>
    /// Bank Statement / Estado de cuenta document
    /// </summary>
    [Description("Bank Statement / Estado de cuenta")]
    BankStatement = 4,
    
    /// <summary>
    /// Pay Stub / Talon de pago document
    /// </summary>
    [Description("Pay Stub / Talón de pago")]
    PayStub = 5,
    
    /// <summary>
    /// RPP document
    /// </summary>
    [Description("RPP")]
    RPP = 6,
    
    /// <summary>
    /// BS/PS document
    /// </summary>
    [Description("BS/PS")]
    BSPS = 7,
    
    /// <summary>
    /// Extension document
    /// </summary>
    [Description("Extension")]
    Extension = 9,
    
    /// <summary>
    /// Return document
    /// </summary>
    [Description("Return")]
    Return = 10,
    
    /// <summary>
    /// New Customer Information document
    /// </summary>
    [Description("New Customer Information")]
    NewCustomerInformation = 11,
    
    /// <summary>
    /// Military Card / Militar document
    /// </summary>
    [Description("Military / Militar")]
    Military = 12,
    
    /// <summary>
    /// Adverse Action document
    /// </summary>
    [Description("Adverse Action")]
    AdverseAction = 13,
    
    /// <summary>
    /// Check Approval/Large Check Form form
    /// </summary>
    [Description("Check Approval/Large Check Form")]
    CheckApprovalLargeCheckForm = 14,
    
    /// <summary>
    /// Curency Transaction Report document
    /// </summary>
    [Description("Currency Transaction Report")]
    CurrencyTransactionReport = 15,
    
    /// <summary>
    /// Bankruptcy document
    /// </summary>
    [Description("Bankruptcy")]
    Bankruptcy = 16,
    
    /// <summary>
    /// Anti Money Laundering document
    /// </summary>
    [Description("Anti Money Laundering")]
    AntiMoneyLaundering = 17,
    
    /// <summary>
    /// Suspicious Activity Report document
    /// </summary>
    [Description("Suspicious Activity Report")]
    SuspiciousActivityReport = 18,
    
    /// <summary>
    /// Coupon document
    /// </summary>
    [Description("Coupon")]
    Coupon = 19,
    
    /// <summary>
    /// CustomerId / Identificacion document
    /// </summary>
    [Description("Customer ID / Identificación del cliente")]
    CustomerId = 20,
    
    /// <summary>
    /// VehicleInformation / Información del vehiculo document
    /// </summary>
    [Description("Vehicle Information / Información del vehículo")]
    VehicleInformation = 21,
    
    /// <summary>
    /// Updated Information document
    /// </summary>
    [Description("Updated Information")]
    UpdatedInformation = 22,
    
    /// <summary>
    /// Approval Forms document
    /// </summary>
    [Description("Approval Forms")]
    ApprovalForms = 23,
    
    /// <summary>
    /// Renewal Contracts document
    /// </summary>
    [Description("Renewal Contracts")]
    RenewalContracts = 24,
    
    /// <summary>
    /// Refinanced Contracts document
    /// </summary>
    [Description("Refinanced Contracts")]
    RefinancedContracts = 25,
    
    /// <summary>
    /// Text Msg document
    /// </summary>
    [Description("Text Msg")]
    TextMsg = 26,
    
    /// <summary>
    /// Contract Auto Save document
    /// </summary>
    [Description("Contract Auto Save")]
    ContractAutoSave = 27,
    
    /// <summary>
    /// Mla Search Result document
    /// </summary>
    [Description("MLA Search Result ")]
    MLASearchResult = 28,
    
    /// <summary>
    /// Signed Receipt document
    /// </summary>
    [Description("Signed Receipt")]
    SignedReceipt = 29,
    
    /// <summary>
    /// Quote Document
    /// </summary>
    [Description("Quote Document")]
    QuoteDocument = 30,
    
    /// <summary>
    /// Court Filing document
    /// </summary>
    [Description("Court Filing")]
    CourtFiling = 31,
    
    /// <summary>
    /// Bill / Factura document
    /// </summary>
    [Description("Bill / Factura")]
    Bill = 32,
    
    /// <summary>
    /// Transunion Credit Report document
    /// </summary>
    [Description("TransUnion Credit Report")]
    TransUnionCreditReport = 33,
    
    /// <summary>
    /// Credit Check document
    /// </summary>
    [Description("Credit Check")]
    CreditCheck = 34,
    
    /// <summary>
    /// License / Licencia de Conducir document
    /// </summary>
    [Description("Driver's License / Licencia de conducir")]
    DriversLicense = 35,
    
    /// <summary>
    /// SSN/ITIN document
    /// </summary>
    [Description("SSN/ITIN")]
    SsnItin = 36,
    
    /// <summary>
    /// Title With Lien document
    /// </summary>
    [Description("Title With Lien")]
    TitleWithLien = 38,
    
    /// <summary>
    /// ClarityClearBureauReport document
    /// </summary>
    [Description("Clarity Clear Bureau Report")]
    ClarityClearBureauReport = 39,

    /// <summary>
    /// MmsAttachment document
    /// </summary>
    [Description("MMS Attachment")]
    MmsAttachment = 40,

    /// <summary>
    /// Privacy Policy
    /// </summary>
    [Description("Privacy Policy")]
    PrivacyPolicy = 41,

    /// <summary>
    /// ConsentForElectronicDocuments
    /// </summary>
    [Description("Consent for Electronic Documents")]
    ConsentForElectronicDocuments = 42,

    /// <summary>
    /// NOAA
    /// </summary>
    [Description("NOAA")]
    NOAA = 43,

    /// <summary>
    /// NOIA
    /// </summary>
    [Description("NOIA")]
    NOIA = 44,

    /// <summary>
    /// Counter Offer
    /// </summary>
    [Description("Counter Offer")]
    CounterOffer = 45,

    /// <summary>
    /// Proof of loan payment
    /// </summary>
    [Description("Proof of Loan Payment / Comprobante de pago del préstamo")]
    ProofOfLoanPayment = 51,
    
    /// <summary>
    /// Application Consent Document
    /// </summary>
    [Description("Application Consent Document")]
    ApplicationConsentDocument = 52,
    
    /// <summary>
    /// Customer Statement
    /// </summary>
    [Description("Customer Statement")]
    CustomerStatement = 53,
    
    /// <summary>
    /// OFAC Verification
    /// </summary>
    [Description("OFAC Verification")]
    OfacVerification = 54,

    [Description("Bank Verification")]
    Bank_Verification = 55,
    IdBackPhoto = 56
}
