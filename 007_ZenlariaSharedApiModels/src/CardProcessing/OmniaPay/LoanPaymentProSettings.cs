namespace Zenlaria.Shared.Api.Models.CardProcessing.OmniaPay
{
    /// <summary>
    /// LPM LightBox related settings
    /// </summary>
    public class LoanPaymentProSettings
    {
        /// <summary>
        /// Base URL (ex: https://sandbox.loanpaymentpro.com)
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// Private card transaction key
        /// </summary>
        public string CardTransactionKey { get; set; }

        /// <summary>
        /// Private ACH transaction key
        /// </summary>
        public string AchTransactionKey { get; set; }

        /// <summary>
        /// Private RCC transaction key
        /// </summary>
        public string RccTransactionKey { get; set; }

        /// <summary>
        /// Private card disbursement transaction key
        /// </summary>
        public string CardDispursementTransactionKey { get; set; }

        /// <summary>
        /// Card web service to validate card
        /// </summary>
        public string CardValidationEndpoint { get; set; }

        /// <summary>
        /// Web service to tokenize card
        /// </summary>
        public string TokenizeCardEndpoint { get; set; }
    }
}
