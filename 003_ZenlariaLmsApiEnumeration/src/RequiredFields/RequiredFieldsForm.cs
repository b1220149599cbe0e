namespace Zenlaria.Lms.Api.Enumeration.RequiredFields
{
    /// <summary>
    /// Enum for the RequiredFields feature.
    /// </summary>
    public enum RequiredFieldsForm
    {
        /// <summary>
        /// General Information Form
        /// </summary>
        GeneralInformationRequiredFields = 1,

        /// <summary>
        /// Address form
        /// </summary>
        AddressRequiredFields,

        /// <summary>
        /// Phone form
        /// </summary>
        PhoneRequiredFields,

        /// <summary>
        /// Identigication form
        /// </summary>
        IdentificationRequiredFields,

        /// <summary>
        /// Bank Account form
        /// </summary>
        BankAccountRequiredFields,

        /// <summary>
        /// Employment Information form
        /// </summary>
        EmploymentInformationRequiredFields,

        /// <summary>
        /// Credit Cards form
        /// </summary>
        CreditCardsRequiredFields,

        /// <summary>
        /// Vehicle form
        /// </summary>
        VehicleRequiredFields,

        /// <summary>
        /// Call form
        /// </summary>
        CallsRequiredFields,

        /// <summary>
        /// Appointment form
        /// </summary>
        AppointmentsRequiredFields,

        /// <summary>
        /// Conductor form
        /// </summary>
        ConductorsRequiredFields,

        /// <summary>
        /// Random Comment/Reasons form
        /// </summary>
        VariousCommentsAndReasonsRequiredFields,

        /// <summary>
        /// Additional Information form
        /// </summary>
        AdditionalInformationRequiredFields = 14,

        /// <summary>
        /// Personal Property form
        /// </summary>
        PersonalPropertyRequiredFields,
    }

    /// <summary>
    /// Enum for the required field groups.
    /// </summary>
    public enum RequiredFieldsGroup
    {
        /// <summary>
        /// General System
        /// </summary>
        System = 0,

        /// <summary>
        /// Customer Setup form
        /// </summary>
        CustomerSetup = 1,

        /// <summary>
        /// Cash Advance form
        /// </summary>
        CashAdvance,

        /// <summary>
        /// Check Cashing form
        /// </summary>
        CheckCashing,

        /// <summary>
        /// Title Loan form
        /// </summary>
        TitleLoan,

        /// <summary>
        /// Sections of the customer forms.
        /// </summary>
        Address,
        /// <summary>
        /// All is 6. Numbering continues implicitly from CustomerSetup, which is pinned to 1, so
        /// Address is 5. These section members fall under Address's summary.
        /// </summary>
        All,
        Details,
        Edit,
        /// <summary>
        /// Employment is 9 and Identification is 10 as groups. The similarly named
        /// RequiredFieldsForm members are 6 and 4, so the two enums' numbers do not line up.
        /// </summary>
        Employment,
        Identification,
        /// <summary>
        /// Sales is 11 and is the last group. Appending after it keeps existing values, while
        /// inserting earlier shifts every later group.
        /// </summary>
        Sales
    }
}
