/*
 * Plain property bag for one customer communication method record; it has no logic or validation.
 */
using System;

namespace Zenlaria.Shared.Api.Models.Customer
{
    public class CustomerCommunicationMethods
    {
        public uint Id { get; set; }
        public uint CustomerId { get; set; }
        public uint CompanyId { get; set; }
        public string Category { get; set; }
        public uint Type { get; set; }
        public string CommunicationType { get; set; }
        public string CommunicationName { get; set; }
        public string Status { get; set; }
        /// <summary>
        /// IsIn and InDateTime are set independently, so a true flag may come with a null time.
        /// </summary>
        public bool IsIn { get; set; }
        public DateTime? InDateTime { get; set; }
        public bool IsOut { get; set; }
        public DateTime? OutDateTime { get; set; }
        public DateTime? CreatedDateTime { get; set; }
    }
}
