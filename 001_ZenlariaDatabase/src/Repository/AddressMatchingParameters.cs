/*
 * Carries a type id plus street line, city, state id and zip for matching addresses.
 */
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Database.Repository;

[ExcludeFromCodeCoverage]
public class AddressMatchingParameters
{
    public uint TypeId { get; set; }
    public string Address1 { get; set; }
    public string City { get; set; }
    public uint StateId { get; set; }
    public string Zip { get; set; }
}
