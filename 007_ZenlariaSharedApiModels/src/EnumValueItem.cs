/*
 * Pairs a name string with a value of caller-chosen type TEnumValue.
 */
namespace Zenlaria.Shared.Api.Models
{
    public class EnumValueItem<TEnumValue>
    {
        public string Name { get; set; }
        public TEnumValue Value { get; set; }
    }
}
