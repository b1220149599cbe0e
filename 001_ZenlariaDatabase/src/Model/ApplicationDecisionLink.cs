using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using Zenlaria.Lms.Api.Enumeration.LoanApplication;

namespace Zenlaria.Database.Model;

/// <summary>
/// Represents a link between a Loan Application and a Decision.
/// </summary>
/// <remarks>
/// Table: application_decision.
/// </remarks>
[ExcludeFromCodeCoverage]
[Table("application_decision")]
public class ApplicationDecisionLink
{
    /// <summary>
    /// Gets or sets the ID of the application decision.
    /// </summary>
    /// <remarks>
    /// Field: id.
    /// </remarks>
    [Key]
    [Column("id")]
    public uint Id { get; set; }
    /// <summary>
    /// Gets or sets the company ID.
    /// </summary>
    /// <remarks>
    /// Field: company_id.
    /// </remarks>
    [Column("company_id")]
    public uint CompanyId { get; set; }
    /// <summary>
    /// Gets or sets the application ID.
    /// </summary>
    /// <remarks>
    /// Field: application_id.
    /// </remarks>
    [Column("application_id")]
    public uint ApplicationId { get; set; }
    /// <summary>
    /// Gets or sets the decision ID.
    /// </summary>
    /// <remarks>
    /// Field: decision_id.
    /// </remarks>
    [Column("decision_id")]
    public uint DecisionId { get; set; }
    /// <summary>
    /// Gets or sets the decision type.
    /// </summary>
    /// <remarks>
    /// Field: decision_type.
    /// </remarks>
    [Column("decision_type")]
    public DecisionType DecisionType { get; set; }
    /// <summary>
    /// Gets or sets the create date.
    /// </summary>
    /// <remarks>
    /// Field: created_date.
    /// </remarks>
    [Column("created_date")]
    public DateTime CreateDate { get; set; }
}
