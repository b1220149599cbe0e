/*
 * Maps the additional_borrowers table, linking a customer to a loan as an additional borrower of a
 * given type, with a position and who added it and when.
 */
using System.Diagnostics.CodeAnalysis;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Zenlaria.Lms.Api.Enumeration;

namespace Zenlaria.Database.Model
{
    [ExcludeFromCodeCoverage]
    [Table("additional_borrowers")]
    public class AdditionalBorrowers
    {
        [Key]
        [Column("id")]
        public uint Id { get; set; }

        [Column("customer_id")]
        public uint CustomerId { get; set; }

        [Column("loan_id")]
        public uint LoanId { get; set; }

        /// <summary>
        /// Stored in type_id as the AdditionalBorrowerTypes enum value.
        /// </summary>
        [Column("type_id")]
        public AdditionalBorrowerTypes TypeId { get; set; }

        /// <summary>
        /// "order" is an SQL keyword, so any hand-written query must quote this column name.
        /// </summary>
        [Column("order")]
        public uint Order { get; set; }

        [Column("added_by_id")]
        public uint AddedById { get; set; }

        [Column("added_datetime")]
        public DateTime AddedDatetime { get; set; }
    }
}
