using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration;

/// <summary>
/// LoanClassType
/// </summary>
public enum LoanClassType
{
    /// <summary>
    /// Any Loan Type
    /// </summary>
    [Description("workflow_definition_condition_value_any")]
    Any = 0,

    /// <summary>
    /// Advance Loan Type
    /// </summary>
    [Description("workflow_definition_condition_value_advance")]
    Advance = 1,

    /// <summary>
    /// Check Cashing Loan Type
    /// </summary>
    [Description("workflow_definition_condition_value_check_cashing")]
    CheckCashing = 2,

    /// <summary>
    /// Title Loan Type
    /// </summary>
    [Description("workflow_definition_condition_value_title_loan")]
    TitleLoan = 3,

    /// <summary>
    /// Installment Loan Type
    /// </summary>
    [Description("workflow_definition_condition_value_installment_loan")]
    InstallmentLoan = 4,
    /// <summary>
    /// Line of Credit
    /// </summary>
    [Description("workflow_definition_condition_value_line_of_credit")]
    LineOfCredit = 5,

    /// <summary>
    /// Any/All
    /// </summary>
    [Description("workflow_definition_condition_value_all_installment")]
    AlInstallment = 10,
    Assessment,
    Retention,
    Rehabilitation,
    OtherAssessment,
    OpenEndedCreditEmpty = 15
}
