namespace Zenlaria.Shared.Workflow.Models
{
    /// <summary>
    /// Defines the verification required for the spousal consent.
    /// </summary>
    public class WorkflowStepSpousalConsent
    {
        /// <summary>
        /// Defines whether the customer is married.
        /// </summary>
        public bool? IsCustomerMarried { get; set; }

        /// <summary>
        /// Defines whether the customer is sharing address with it's spouse.
        /// </summary>
        public bool? SpouseSharesAddress { get; set; }

        /// <summary>
        /// Defines the identifier of a state.
        /// </summary>
        public uint SpouseState { get; set; }

        /// <summary>
        /// Defines the spouse first name.
        /// </summary>
        public string SpouseFirstName { get; set; } = string.Empty;

        /// <summary>
        /// Defines the spouse last name.
        /// </summary>
        public string SpouseLastName { get; set; } = string.Empty;

        /// <summary>
        /// Defines the spouse address.
        /// </summary>
        public string SpouseAddress { get; set; } = string.Empty;

        /// <summary>
        /// Defines the spouse city.
        /// </summary>
        public string SpouseCity { get; set; } = string.Empty;

        /// <summary>
        /// Defines the spouse zip code.
        /// </summary>
        public string SpouseZipCode { get; set; } = string.Empty;

        /// <summary>
        /// Defines the date Record was Changed
        /// </summary>
        public DateTime? SpousalRecordChangedUTC { get; set; }

        /// <summary>
        /// Defines the date Record was Saved
        /// </summary>
        public DateTime? SpousalRecordSavedUTC { get; set; }

        /// <summary>
        /// Defines the indicator for saving customer spouse
        /// </summary>
        public bool IsSavingCustomerSpouse { get; set; }

    }
}
