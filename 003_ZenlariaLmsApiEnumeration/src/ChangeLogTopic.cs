/*
 * Change-log topics numbered implicitly from None as 0 upward, most carrying a lowercase
 * snake_case Description text rather than a display label.
 */
using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration;

public enum ChangeLogTopic
{
    /// <summary>
    /// None and Team have no Description, so a lookup of that attribute finds nothing for them.
    /// </summary>
    None,
    [Description("customer")]
    Customer,
    [Description("customer_phone")]
    CustomerPhone,
    [Description("customer_expense")]
    CustomerExpense,
    [Description("customer_addl_info")]
    CustomerAdditionalInformation,
    [Description("customer_emp")]
    CustomerEmployer,
    [Description("customer_id")]
    CustomerIdentification,
    [Description("customer_addr")]
    CustomerAddress,
    [Description("customer_bank")]
    CustomerBank,
    [Description("customer_conductor")]
    Conductor,
    [Description("appointment")]
    Appointment,
    [Description("customer_treatment_code")]
    CustomerTreatmentCode,
    [Description("customer_comm_opts")]
    CustomerCommunicationPreferences,
    [Description("customer_card")]
    CustomerCard,
    /// <summary>
    /// Team takes the implicit value 14 after CustomerCard at 13, so inserting any member above it
    /// renumbers it.
    /// </summary>
    Team
}
