/*
 * Customer data choices: CustomFields is 1 and PhoneNumbers implicitly 2, each with a Description
 * key.
 */
using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration.Workflow
{
    public enum CustomerDataTypeList
    {
        [Description("workflow_steps_genericdatainput_datatype_customfields")]
        CustomFields = 1,

        [Description("customer_header_phone_numbers")]
        PhoneNumbers
    }
}
