/*
 * Step data input types with Description keys; Error is 0, so an unset value reads as Error.
 */
using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration.Workflow
{
    public enum StepPropertyInputType
    {
        [Description("workflow_steps_datainput_datatype_error")]
        Error = 0,
        [Description("workflow_steps_datainput_datatype_none")]
        None = 1,
        /// <summary>
        /// Numeric, Text and Date share Description keys with GenericDataTypeList but sit one
        /// higher here, e.g. Numeric is 2 here and 1 there.
        /// </summary>
        [Description("workflow_steps_genericdatainput_datatype_numeric")]
        Numeric = 2,
        [Description("workflow_steps_genericdatainput_datatype_text")]
        Text = 3,
        [Description("customer_appointment_date")]
        Date = 4,
        [Description("workflow_steps_datainput_datatype_dropdown")]
        Dropdown = 5,
        [Description("workflow_steps_genericdatainput_datatype_generic")]
        GenericDataInput = 6,

    }
}
