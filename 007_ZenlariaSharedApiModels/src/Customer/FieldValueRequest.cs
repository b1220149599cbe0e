/*
 * Names a table, a compare field with an untyped object value, and a text field.
 */
namespace Zenlaria.Shared.Api.Models.Customer
{
    public class FieldValueRequest
    {
        public string Table { get; set; }
        public string CompareField { get; set; }
        public object CompareValue { get; set; }
        public string DataTextField { get; set; }
    }
}
