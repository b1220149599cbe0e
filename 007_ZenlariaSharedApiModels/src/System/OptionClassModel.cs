/*
 * Option class with a long id and a name.
 */
namespace Zenlaria.Shared.Api.Models.System
{
    public class OptionClassModel
    {
        public long OptionClassId { get; set; } 
        public string Name { get; set; } 
    }
}
