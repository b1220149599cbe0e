/*
 * A nested panel bar node; Items holds child nodes of the same type and starts as null.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Zenlaria.Shared.Api.Models.Telerik;

public class PanelBarItem
{
    /// <summary>
    /// Validation fails with this message when Id is null, empty or whitespace only.
    /// </summary>
    [Required(ErrorMessage = "Profile PanelBar Item Id required.")]
    public string Id { get; set; }
    public string Text { get; set; }
    public bool Disabled { get; set; }
    public string Url { get; set; }
    public List<PanelBarItem> Items { get; set; }
}
