using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using Zenlaria.Lms.Api.Enumeration;

namespace Zenlaria.Database.Model
{
    /// <summary>
    /// List of System defined loan(TILA) classes.
    /// </summary>
    [Table("sys_loan_class")]
    [ExcludeFromCodeCoverage]
    public class SysLoanClass
    {
        /// <summary>
        /// This id is the target of StoreLoanModel.LoanClassId, so changing it breaks that
        /// relationship.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Key]
        [Column("id")]
        public uint SysLoanClassId { get; set; }

        /// <summary>
        /// Loan type identifier.
        /// </summary>
        [Column("loan_type_id")]
        public LoanClass LoanTypeId { get; set; }

        /// <summary>
        /// Loan(TILA) class name
        /// </summary>
        [Column("name")]
        public string Name { get; set; } = default!;

        /// <summary>
        /// Quickdesk short code for the loan type.
        /// </summary>
        [Column("code")]
        public string Code { get; set; } = default!;

        /// <summary>
        /// Description.
        /// </summary>
        [Column("description")]
        public string Description { get; set; } = default!;

        /// <summary>
        /// Specifies if it is a system defined loan type
        /// </summary>
        [Column("sys_ver")]
        public ushort SystemVersion { get; set; }

        /// <summary>
        /// Type name (must match system type name e.g. xxxDTO).
        /// </summary>
        [Column("type_name")]
        public string TypeName { get; set; } = default!;

        /// <summary>
        /// Loan class classification.
        /// </summary>
        [Column("sys_loan_class_type")]
        public LoanClassType LoanClassType { get; set; }
    }
}
