/*
 * Carries a type id, routing number and account number for matching bank accounts.
 */
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Database.Repository;

[ExcludeFromCodeCoverage]
public class BankMatchingParameters
{
    public uint TypeId { get; set; }
    public string RoutingNumber { get; set; }
    public string AccountNumber { get; set; }
}
