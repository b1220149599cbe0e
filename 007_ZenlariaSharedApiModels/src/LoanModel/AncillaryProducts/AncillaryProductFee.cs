/*
 * One priced option of an ancillary product, with total cost, cost per installment and a nullable
 * selection flag.
 */
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Shared.Api.Models.LoanModel.AncillaryProducts;

[ExcludeFromCodeCoverage]
public class AncillaryProductFee
{
    public uint Id { get; set; }

    public string Name { get; set; } = String.Empty;

    public decimal TotalCost { get; set; }

    public decimal CostPerInstallment { get; set; }

    public bool? IsSelected { get; set; }
}
