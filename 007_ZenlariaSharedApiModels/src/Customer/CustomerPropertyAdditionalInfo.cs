/*
 * Plain record tying an item, option values and a comment to a PropertyId within a company. Id,
 * OptItemId and Option are signed int while the other ids are uint.
 */
namespace Zenlaria.Shared.Api.Models.Customer
{
    public class CustomerPropertyAdditionalInfo
    {
        public int Id { get; set; }

        public uint CompanyId { get; set; }
        
        public uint PropertyId { get; set; }
        
        public string Item { get; set; }

        public int OptItemId { get; set; }
        
        public int Option { get; set; }

        public string Comment { get; set; }
    }
}
