/*
 * An unmapped flat shape joining a form field's ids and names with its requirement flags. Its
 * booleans are all non-nullable, so they cannot hold the null that
 * FormFieldCoReq.IsRequiredByCustomerSetup allows.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Database.Model;
[ExcludeFromCodeCoverage]
[NotMapped]
public class FormRequiredField
{
    public uint FormId { get; set; }
    public uint FormFieldId { get; set; }
    public string FieldDisplayName { get; set; }
    public string AspName { get; set; }
    public bool IsRequiredBySystem { get; set; }
    public bool IsRequiredByCustomerSetup { get; set; }
    public bool IsRequiredByCashAdvance { get; set; }
    public bool IsRequiredByCheckCashing { get; set; }
    public bool IsRequiredByTitleLoan { get; set; }
}
