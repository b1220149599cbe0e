using System;

namespace Zenlaria.Shared.Api.Models.Customer;

// Summary:
//     Represents customer fuzzy search.
public class CustomerFuzzySearch
{
    // Summary:
    //     Unique identifier for the customer
    public uint Id { get; set; }
    //
    // Summary:
    //     Unique identifier for the company
    public uint CompanyId { get; set; }
    //
    // Summary:
    //     Full name of the customer
    public string FullName { get; set; }
    //
    // Summary:
    //     Ssn of the customer
    public string Ssn { get; set; }
    //
    // Summary:
    //     Business type
    public string CustomerType { get; set; }
    //
    // Summary:
    //     Date of birth
    public string Birthdate { get; set; }
    //
    // Summary:
    //     Unique identifier of the store
    public uint? StoreId { get; set; }
    //
    // Summary:
    //     Store name
    public string StoreName { get; set; }
    //
    // Summary:
    //     Store num
    public uint? StoreNum { get; set; }
    //
    // Summary:
    //     Status of the customer
    public string CustomerStatus { get; set; }
    //
    // Summary:
    //     Whether sending the credit report with the reference ID and the reference number
    //     or not.
    public bool IsByReference { get; set; }
    //
    // Summary:
    //     Phone number of the customer
    public string PhoneNumber { get; set; }
    //
    // Summary:
    //     Email address of the customer
    public string EmailAddress { get; set; }
    //
    // Summary:
    //     Full address of the customer
    public string FullAddress { get; set; }
    //
    // Summary:
    //     Profile image data of the customer
    public string ProfileImageData { get; set; }
    //
    // Summary:
    //     Profile picture created date of the customer
    public DateTime? ProfilePictureCreatedDate { get; set; }
    //
    // Summary:
    //     Profile image URI of the customer
    public string ProfileImageUri { get; set; }
    //
    // Summary:
    //     To indicate the store si object store
    public bool? IsObjectStore { get; set; }
}
