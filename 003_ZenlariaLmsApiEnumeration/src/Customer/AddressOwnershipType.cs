/*
 * Tells whether a customer owns or rents an address; None, shown as N/A, is zero and the default.
 */
using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration.Customer
{
    public enum AddressOwnershipType : int
    {
        [Description("N/A")] None = 0,
        [Description("Own")] Own = 1,
        [Description("Rent")] Rent = 2
    }
}
