/*
 * Describes one phone number of a customer with its flags. Id and TypeId are nullable, unlike
 * CompanyId and CustomerId, and Number and VbtPin start null because they have no initializer.
 */
namespace Zenlaria.Shared.Api.Models.Customer
{
    public class CustomerPhone
    {
        public uint? Id { get; set; }

        public uint CompanyId { get; set; }

        public uint CustomerId { get; set; }

        public uint? TypeId { get; set; }

        public string Number { get; set; }

        public bool IsPrimary { get; set; }

        public bool Dnc { get; set; }

        public bool Dnt { get; set; }

        public string VbtPin { get; set; }

        public bool IsVerified { get; set; }

        public bool IsBad { get; set; }

        public bool IsWhatsapp { get; set; }

        public bool IsHidden { get; set; }

        /// <summary>
        /// Every member is a value type or a string, so this shallow MemberwiseClone yields a copy
        /// whose edits never reach the original.
        /// </summary>
        public CustomerPhone Clone()
        {
            return (CustomerPhone)MemberwiseClone();
        }
    }

}
