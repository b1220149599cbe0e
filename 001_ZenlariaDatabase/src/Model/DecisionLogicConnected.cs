/*
 * Maps decision_logic_connected, holding one has-connected flag for each company and customer
 * pair, with no Key attribute on any property.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Database.Model;

[Table("decision_logic_connected")]
[ExcludeFromCodeCoverage]
public class DecisionLogicConnected
{
    [Column("id")]
    public uint Id { get; set; }

    [Column("company_id")]
    public uint CompanyId { get; set; }

    [Column("customer_id")]
    public uint CustomerId { get; set; }

    [Column("has_connected")]
    public bool HasConnected { get; set; }
}
