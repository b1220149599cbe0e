/*
 * Generic data input types numbered 1 to 3; Date's Description key is a customer appointment key,
 * not a workflow step one.
 */
using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration.Workflow
{
    public enum GenericDataTypeList
    {
        [Description("workflow_steps_genericdatainput_datatype_numeric")]
        Numeric = 1,
        [Description("workflow_steps_genericdatainput_datatype_text")]
        Text = 2,
        [Description("customer_appointment_date")]
        Date = 3
    }
}
