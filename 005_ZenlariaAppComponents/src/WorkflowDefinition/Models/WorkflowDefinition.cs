/*
 * Holds one workflow definition: its id and owning company id, audit user names and UTC times,
 * descriptive and display settings, a JSON configuration string, and its assignment slots.
 */
using System.ComponentModel.DataAnnotations;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.App.Components.WorkflowDefinitions;

namespace Zenlaria.App.Components.WorkflowDefinition.Models;
    
[Serializable]
public class WorkflowDefinition
{
    public uint Id { get; set; }
    
    public uint CompanyId { get; set; }
    
    /// <summary>
    /// Data-annotation validation checks Required, and it rejects the empty-string default until a
    /// name is set.
    /// </summary>
    [Required]
    public string Name { get; set; } = string.Empty;
    
    public string CreatedByUserName { get; set; } = string.Empty;
    
    public DateTime CreatedUTC { get; set; }
    
    public uint CreatedByUserId { get; set; }
    
    public string LastUpdatedByUserName { get; set; } = string.Empty;
    
    public DateTime LastUpdatedUTC { get; set; }
    
    public uint LastUpdatedByUserId { get; set; }
    
    public string Description { get; set; } = string.Empty;
    
    /// <summary>
    /// Forms and validation messages built from data annotations label this "Enabled" rather than
    /// Status.
    /// </summary>
    [Display(Name = "Enabled")]
    public bool Status { get; set; }
    
    public string ConfigurationJson { get; set; } = string.Empty;
    
    [Display(Name = "Type")]
    [Required]
    public string WorkflowType { get; set; } = string.Empty;
    
    public string BackgroundColor { get; set; } = string.Empty;
    
    public ZenlariaIconClass.ZenlariaIcon WorkflowIcon { get; set; }
    
    /// <summary>
    /// This starts as an empty list rather than null.
    /// </summary>
    public List<DefinitionAssignmentSlot> AssignmentSlots { get; set; } = [];
}
