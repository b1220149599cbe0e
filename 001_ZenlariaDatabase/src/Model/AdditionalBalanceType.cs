/*
 * Maps the trans_additional_balance_types table, where each row names a balance type for one
 * company with an active flag.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zenlaria.Database.Model
{
    [Table("trans_additional_balance_types")]
    public class AdditionalBalanceType
    {
        [Key]
        [Column("id")]
        public uint Id { get; set; }
        
        [Column("company_id")]
        public uint CompanyId { get; set; }
        
        /// <summary>
        /// MaxLength(64) caps the balance type name at 64 characters.
        /// </summary>
        [Column("balance_type"), MaxLength(64)]
        public string BalanceType { get; set; }

        [Column("is_active")]
        public bool IsActive { get; set; }
    }
}
