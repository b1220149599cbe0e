using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Database.Model
{
    /// <summary>
    /// Represents a CustomerTreatmentCode record, which is a list of information related to calls for customers that need special
    /// handling when interacting with the customer.
    /// </summary>
    [ExcludeFromCodeCoverage]
    [Table("customer_treatment_code")]
    public class CustomerTreatmentCode
    {
        /// <summary>
        /// The property name differs from the column, so queries use CustomerTreatmentCodeId while
        /// SQL uses id.
        /// </summary>
        [Key]
        [Column("id")]
        public uint CustomerTreatmentCodeId { get; set; }

        [Column("company_id")]
        public uint CompanyId { get; set; }

        [Column("customer_id")]
        public uint CustomerId { get; set; }

        [Column("treatment_code_id")]
        public uint TreatmentCodeOptId { get; set; }

        /// <summary>
        /// Loads the option row whose key equals TreatmentCodeOptId, read from the
        /// treatment_code_id column.
        /// </summary>
        [ForeignKey(nameof(TreatmentCodeOptId))]
        public virtual OptionItem OptionItem { get; set; }

        [Column("created_by_user_id")]
        public uint CreatedByUserId { get; set; }

        [Column("created_dt")]
        public DateTime CreatedOnUTC { get; set; }

        /// <summary>
        /// Deletion is recorded in place: a null DeletedOnUTC and DeletedByUserId mean the code is
        /// still active.
        /// </summary>
        [Column("deleted_by_user_id")]
        public uint? DeletedByUserId { get; set; }

        [Column("deleted_dt")]
        public DateTime? DeletedOnUTC { get; set; }
    }
}
