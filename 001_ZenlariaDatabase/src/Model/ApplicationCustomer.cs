/*
 * Maps the application_customer table, tying an application and company to an optional customer
 * with a phone number and birth date.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Database.Model
{
    [ExcludeFromCodeCoverage]
    [Table("application_customer")]
    public class ApplicationCustomer
    {
        [Key]
        [Column("id")]
        public uint Id { get; set; }

        [Column("application_id")]
        public uint ApplicationId { get; set; }

        [Column("company_id")]
        public uint CompanyId { get; set; }

        /// <summary>
        /// Nullable, so a row can exist before it is linked to a customer record.
        /// </summary>
        [Column("customer_id")]
        public uint? CustomerId { get; set; }

        [Column("phone")]
        public string? Phone { get; set; }

        [Column("birthdate")]
        public DateTime? Birthdate { get; set; }
    }
}
