namespace Zenlaria.Lms.Api.Enumeration;

/// <summary>
/// CardProvider
/// </summary>
public enum CardProvider
{
    /// <summary>
    /// None
    /// </summary>
    None = 0, // default to nothing
    
    /// <summary>
    /// Transaction Pro
    /// </summary>
    TransactionPro = 1,
    
    /// <summary>
    /// Repay
    /// </summary>
    Repay = 2,
    
    /// <summary>
    /// USAePay
    /// </summary>
    USAePay = 3,
    
    /// <summary>
    /// Payliance
    /// </summary>
    Payliance = 4,
    
    /// <summary>
    /// LoanPaymentPro
    /// </summary>
    LoanPaymentPro = 5,
    
    /// <summary>
    /// USAGPay
    /// </summary>
    USAGPay = 6,
    
    /// <summary>
    /// LevlPay
    /// </summary>
    LevlPay = 7,
    
    /// <summary>
    /// PayNearMe
    /// </summary>
    PayNearMe = 8,
    
    /// <summary>
    /// FPSFunding
    /// </summary>
    FpsFunding = 9,
    
    /// <summary>
    /// Plug 'N Pay
    /// </summary>
    PlugNPay = 10,

    /// <summary>
    /// CyberSource
    /// </summary>
    CyberSource = 11,

    /// <summary>
    /// Tunl
    /// </summary>
    Tunl = 12,

    /// <summary>
    /// FPS Payments
    /// </summary>
    FpsPayments = 13,

    /// <summary>
    /// OmniaPay
    /// </summary>
    OmniaPay = 14
}
