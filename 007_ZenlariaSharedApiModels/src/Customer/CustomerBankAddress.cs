namespace Zenlaria.Shared.Api.Models.Customer
{
    /// <summary>
    /// Mailing address of one customer bank, linked by CustomerBankId; StateId is a lookup id, not
    /// a name.
    /// </summary>
    public class CustomerBankAddress
    {
        public uint Id { get; set; }
        public uint CompanyId { get; set; }
        public uint CustomerId { get; set; }
        public uint CustomerBankId { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public uint StateId { get; set; }
        public string Zip { get; set; }

        /// <summary>
        /// This method creates a new instance of the current object and copies the non-static fields from the original to the new instance.
        /// </summary>
        // This method creates a new instance of the current object
        // and copies the non-static fields from the original to the new instance
        public CustomerBankAddress Clone()
        {
            // Shallow copy of this object through MemberwiseClone.
            return (CustomerBankAddress)this.MemberwiseClone();
        }
    }
}
