/*
 * Two id and display-name pairs for list entries: ListDataInfo carries an int Value, and ListInfo
 * carries a string Value.
 */
namespace Zenlaria.Shared.Api.Models
{
    public class ListDataInfo
    {
        public string Id { get; set; }
        public int Value { get; set; }
        public string DisplayName { get; set; }
    }

    public class ListInfo
    {
        public string Id { get; set; }
        public string Value { get; set; }
        public string DisplayName { get; set; }
    }
}
