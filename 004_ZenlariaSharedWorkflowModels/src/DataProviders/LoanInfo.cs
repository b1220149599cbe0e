using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Loan;

namespace Zenlaria.Shared.Workflow.Models.DataProviders
{
    /// <summary>
    /// Defines a loan.
    /// </summary>
    public class LoanInfo
    {
        /// <summary>
        /// Defines the transaction header nullable key value.
        /// </summary>
        public uint TransHdrId { get; set; }
        /// <summary>
        /// Defines the loan identifier.
        /// </summary>
        public string? PublicLoanId { get; set; }
        /// <summary>
        /// Indicates if the customer is enrolled in auto pay from their bank account for open charges
        /// </summary>
        public bool IsEnrolledInAutoPay {  get; set; }
        /// <summary>
        /// Defines the loan amount.
        /// </summary>
        public decimal LoanAmount { get; set; }
        /// <summary>
        /// Defines the credit limit.
        /// </summary>
        public decimal? CreditLimit { get; set; }
        /// <summary>
        /// Defines the amount drawn based on DrawOption selected by user, it could be lineOfCredit amount or loan amount
        /// </summary>
        public decimal? InitialDrawAmount { get; set; }
        /// <summary>
        /// Defines the class type of loan associated with the customer.
        /// </summary>
        public LoanClassType LoanClassType { get; set; }

        /// <summary>
        /// Defines the current status of the loan.
        /// </summary>
        public Lms.Api.Enumeration.Loan.LoanStatus LoanStatus { get; set; }

        /// <summary>
        /// Defines the current availability of cash for the loan. For line of credit, this amount may differ than the <see cref="AvailableCredit"/>.
        /// </summary>
        public decimal AvailableCash { get; set; }

        /// <summary>
        /// Defines the current availability of credit for the loan. For line of credit, this amount may differ than the <see cref="AvailableCash"/>.
        /// </summary>
        public decimal AvailableCredit { get; set; }

        /// <summary>
        /// Defines any provided custom fields.
        /// </summary>
        public Api.Models.System.CustomFields.CustomFieldValueDataModel[] CustomFields { get; set; } = Array.Empty<Api.Models.System.CustomFields.CustomFieldValueDataModel>();
    }
}
