using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zenlaria.Database.Model;

/// <summary>
/// LoanApplicationId is the key, so each application appears at most once in this view.
/// IsClassicWorkflow decides which workflow path applies, so callers should check it before acting
/// on WorkflowId.
/// </summary>
public class LoanApplicationSourceConfiguration
{
    /// <summary>
    /// Loan Application ID of the source view.
    /// </summary>
    [Key]
    [Column("id")]
    public uint LoanApplicationId { get; set; }

    /// <summary>
    /// Unique ID of the workflow associated with the configuration.
    /// </summary>
    [Column("workflow_id")]
    public uint WorkflowId { get; set; }

    /// <summary>
    /// Unique ID of the store configured application source.
    /// </summary>
    [Column("application_source_id")]
    public uint ApplicationSourceId { get; set; }

    /// <summary>
    /// User friendly name of the configured application source.
    /// </summary>
    [Column("application_name")]
    public string ApplicationName { get; set; } = default!;

    /// <summary>
    /// Determines if this application source is still using Classic Workflows.
    /// </summary>
    [Column("is_classic_workflow")]
    public bool IsClassicWorkflow { get; set; }
}
