/*
 * Describes one credit inquiry entry. Every field, date and amount included, is kept as text.
 */
using System;

namespace Zenlaria.Shared.Api.Models.Reports
{

    public class Inquiry
    {
        public string Date { get; set; }
        public string SubscriberName { get; set; }
        public string SubscriberCode { get; set; }
        public string Type { get; set; }
        public string Amount { get; set; }
        
    }
}
