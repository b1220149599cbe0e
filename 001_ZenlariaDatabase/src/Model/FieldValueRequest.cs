/*
 * Bundles a table name, a column to compare, a value to compare against and an optional text
 * column.
 */
namespace Zenlaria.Database.Model;

public class FieldValueRequest
{
    public string Table { get; set; }

    public string CompareField { get; set; }

    public object? CompareValue { get; set; }

    public string? DataTextField { get; set; }
}
