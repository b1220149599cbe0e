/*
 * Carries a type id, id number and id state id for identification matching.
 */
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Database.Repository;

[ExcludeFromCodeCoverage]
public class IdentificationMatchingParameters
{
    public uint TypeId { get; set; }
    public string IdNumber { get; set; }
    public uint IdStateId { get; set; }
}
