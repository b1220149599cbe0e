using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Database.Model;

/// <summary>
/// Represents the application submission details.
/// </summary>
/// <remarks>
/// Table: application_submission_detail.
/// </remarks>
[ExcludeFromCodeCoverage]
[Table("application_submission_detail")]
public class ApplicationSubmissionDetail
{
    /// <summary>
    /// Gets or sets the ID.
    /// </summary>
    /// <remarks>
    /// Field: id.
    /// </remarks>
    [Key]
    [Column("id")]
    public uint Id { get; set; }
    /// <summary>
    /// Gets or sets the company identifier.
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
    /// Gets or sets a value indicating whether this <see cref="ApplicationSubmissionDetail"/> is component workflow.
    /// </summary>
    /// <remarks>
    /// Field: is_component_workflow.
    /// </remarks>
    [Column("is_component_workflow")]
    public bool IsComponentWorkflow { get; set; }
    /// <summary>
    /// Gets or sets the workflow ID.
    /// </summary>
    /// <remarks>
    /// Field: workflow_id.
    /// </remarks>
    [Column("workflow_id")]
    public uint? WorkflowId { get; set; }
    /// <summary>
    /// Gets or sets the HDR identifier.
    /// </summary>
    /// <remarks>
    /// Field: hdr_id.
    /// </remarks>
    [Column("hdr_id")]
    public uint? HdrId { get; set; }
    /// <summary>
    /// Gets or sets the decision log identifier.
    /// </summary>
    /// <remarks>
    /// Field: decision_log_id.
    /// </remarks>
    [Column("decision_log_id")]
    public uint? DecisionLogId { get; set; }
    /// <summary>
    /// Gets or sets the create time.
    /// </summary>
    /// <remarks>
    /// Field: create_time.
    /// </remarks>
    [Column("create_time")]
    public DateTime? CreateTime { get; set; }
}
