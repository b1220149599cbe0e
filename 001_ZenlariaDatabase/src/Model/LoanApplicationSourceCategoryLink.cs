using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using Zenlaria.Lms.Api.Enumeration.LoanApplication;

namespace Zenlaria.Database.Model;

/// <summary>
/// Links a store loan to an application source category. Category is an enum stored in an integer
/// column, so a stored number with no matching enum member still loads as an unnamed enum value.
/// Queries should filter by CompanyId as well as StoreLoanId.
/// </summary>
[ExcludeFromCodeCoverage]
[Table("store_loan_application_source_category_link")]
public class LoanApplicationSourceCategoryLink
{
    /// <summary>
    /// Unique ID for link table
    /// </summary>
    [Key]
    [Column("link_id")]
    public uint LinkId { get; set; }

    /// <summary>
    /// Store LMS loan ID for which the application source category is associated with
    /// </summary>
    [Column("store_loan_id")]
    public uint StoreLoanId { get; set; }

    /// <summary>
    /// Corresponding LoanApplicationSourceType for store_loan_id
    /// </summary>
    [Column("application_source_category_id")]
    public ApplicationSourceCategoryType Category { get; set; }

    /// <summary>
    /// Company ID for an additional layer of security and partiioning.
    /// </summary>
    [Column("company_id")]
    public uint CompanyId { get; set; }
}
