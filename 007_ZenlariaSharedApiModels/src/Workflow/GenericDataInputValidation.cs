/*
 * Length and value bounds for one field's input; a null bound means that bound is not given.
 */
namespace Zenlaria.Shared.Api.Models.Workflow;

public class GenericDataInputValidation
{
    public uint FieldId { get; set; }

    public long? MaxLength { get; set; }

    public long? MinLength { get; set; }

    public decimal? MinValue { get; set; }

    public decimal? MaxValue { get; set; }
}
