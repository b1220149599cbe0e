/*
 * Carries an IncomeType enum value and a name for matching employers.
 */
using System.Diagnostics.CodeAnalysis;
using Zenlaria.Lms.Api.Enumeration.Customer;

namespace Zenlaria.Database.Repository;

[ExcludeFromCodeCoverage]
public class EmployerMatchingParameters
{
    public IncomeType Type { get; set; }
    public string Name { get; set; }
}
