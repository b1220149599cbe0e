using System;

namespace Zenlaria.Shared.Api.Models.Customer;

// Summary:
//     Represents the customer military detail
public class CustomerMilitary
{
    // Summary:
    //     Unique identifier of the customer military detail
    public uint Id { get; set; }
    //
    // Summary:
    //     Unique identifier of the company
    public uint CompanyId { get; set; }
    //
    // Summary:
    //     Unique identifier of the store
    public uint? StoreId { get; set; }

    //
    // Summary:
    //     Unique identifier of the customer
    public uint? CustomerId { get; set; }
    //
    // Summary:
    //     Created date.
    public DateTime CreatedDate { get; set; }
    //
    // Summary:
    //     Updated date.
    public DateTime UpdatedDate { get; set; }
    //
    // Summary:
    //     Start date.
    public DateTime StartDate { get; set; }
    //
    // Summary:
    //     End date
    public DateTime EndDate { get; set; }

    //
    // Summary:
    //     Got ACtive Duty yes or No
    public bool IsActive { get; set; }
}
