namespace Zenlaria.Lms.Api.Enumeration.Ach;

/// <summary>
/// AchTypes - see prc.ach_type
/// </summary>
public enum AchProviderType
{
    /// <summary>
    /// None
    /// </summary>
    None = 0, // default to nothing
    /// <summary>
    /// Advantage ACH
    /// </summary>
    AdvantageAch = 1,
    /// <summary>
    /// Intercept EFT
    /// </summary>
    InterceptEFT = 2,
    /// <summary>
    /// LSTFinancial
    /// </summary>
    LSTFinancial = 3,
    /// <summary>
    /// Ach Solutions
    /// </summary>
    AchSolutions = 4,
    /// <summary>
    /// Repay Batch Process
    /// </summary>
    RepayBatchAch = 5,
    /// <summary>
    /// Repay API Service
    /// </summary>
    RepayAPIAch = 6,
    /// <summary>
    /// Payliance
    /// </summary>
    PaylianceACH = 7,
    /// <summary>
    /// LoanPaymentPro
    /// </summary>
    LoanPaymentProAch = 8,
    /// <summary>
    /// USA GPay
    /// </summary>
    UsagPayAch = 9,
    /// <summary>
    /// Wells Fargo Batch Process
    /// </summary>
    WellsFargoAch = 10,
    /// <summary>
    /// Flex Payment Solutions
    /// </summary>
    FlexPaymentSolutions = 11,
    /// <summary>
    /// Heritage Bank
    /// </summary>
    HeritageBank = 12,
    /// <summary>
    /// Tunl
    /// </summary>
    Tunl = 13,
    /// <summary>
    /// Generic SFTP ACH
    /// </summary>
    GenericSftpAch = 14,
    /// <summary>
    /// OmniaPay
    /// </summary>
    OmniaPay = 15,
}
