/*
 * Custom field categories with explicit numbers that leave 2 to 4 and 7 to 8 unused, each with a
 * Description label.
 */
using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration;

public enum CustomFieldCategory
{
    [Description("None")]
    None = 0,

    [Description("Customer")]
    Customer = 1,

    [Description("Customer Call Log")]
    CustomerCallLog = 5,

    [Description("Customer Bank Account")]
    CustomerBankAccount = 6,

    [Description("Customer Employer/Income")]
    CustomerIncome = 9,

    [Description("Customer Vehicle/Property")]
    CustomerVehicleProperty = 10,

    [Description("Loan")]
    Loan = 11,

    [Description("Store")]
    Store = 12
}
