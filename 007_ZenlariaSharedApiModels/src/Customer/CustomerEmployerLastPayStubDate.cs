/*
 * Pairs a customer id with a non-nullable last pay stub date.
 */
using System;

namespace Zenlaria.Shared.Api.Models.Customer
{
    public class CustomerEmployerLastPayStubDate
    {
        public uint CustomerId { get; set; }
        public DateTime LastPayStubDate { get; set; }
    }
}
