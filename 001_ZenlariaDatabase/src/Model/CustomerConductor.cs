/*
 * Maps customer_conductor rows that link a business customer to a conductor customer, with a
 * conductor type and a status flag.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Zenlaria.Lms.Api.Enumeration.Customer;

namespace Zenlaria.Database.Model
{
    [Table("customer_conductor")]
    public class CustomerConductor
    {
        [Key]
        [Column("id")]
        public uint Id { get; set; }

        [Column("company_id")]
        public uint CompanyId { get; set; }

        [Column("business_id")]
        public uint BusinessId { get; set; }

        [Column("conductor_id")]
        public uint ConductorId { get; set; }

        [Column("conductor_type")]
        public ConductorType ConductorType { get; set; }

        [Column("status")]
        public bool Status { get; set; }

        /// <summary>
        /// Both navigations point to Customer, so each ForeignKey attribute ties one of them to its
        /// own id column and keeps the two relationships apart; virtual allows lazy-loading proxies
        /// if the context enables them.
        /// </summary>
        [ForeignKey("BusinessId")]
        public virtual Customer Business { get; set; }

        [ForeignKey("ConductorId")]
        public virtual Customer Conductor { get; set; }
    }
}
