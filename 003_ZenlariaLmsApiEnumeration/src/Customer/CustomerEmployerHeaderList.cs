/*
 * Numbers the columns of an employer table 0 to 4 in display order; each Description holds a
 * lower_snake key string, not display text.
 */
using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration.Customer
{
    public enum CustomerEmployerHeaderList : int
    {
        [Description("customer_emp_employer_name")]
        EmployerName = 0,
        [Description("customer_emp_income_type")]
        IncomeType = 1,
        [Description("customer_emp_pay_frequency")]
        PayFrquency = 2,
        [Description("customer_emp_pay_amount")]
        PayAmount = 3,
        [Description("customer_emp_last_pay_date")]
        LastPayDate = 4
    }
}
