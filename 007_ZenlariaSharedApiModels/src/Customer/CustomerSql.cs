/*
 * Mirrors the customer fields as nearly all-nullable properties, with only Id and CompanyId
 * required, so null marks a value that was never set, as distinct from 0, false or empty. It also
 * carries members CustomerModel lacks, such as BankruptcyDate, MaxAdvLoanAmount, the Inet fields
 * and the created and updated stamps.
 */
using System;

namespace Zenlaria.Shared.Api.Models.Customer
{
    public class CustomerSql
    {
        public uint Id { get; set; }
        public uint CompanyId { get; set; }
        public uint? StoreId { get; set; }
        public string? FirstName { get; set; }
        public string? MiddleName { get; set; }
        public string? LastName { get; set; }
        public string? Ssn { get; set; }
        public string? Suffix { get; set; }
        public DateTime? Birthdate { get; set; }
        /// <summary>
        /// MaritalStatus is int? here but sbyte? on CustomerModel, so copying it across needs an
        /// explicit cast. In an unchecked context a value of 200 becomes -56.
        /// </summary>
        public int? MaritalStatus { get; set; }
        public int? EyeColor { get; set; }
        public int? Race { get; set; }
        public string? Height { get; set; }
        public string? Weight { get; set; }
        public string? Sex { get; set; }
        public DateTime? BankruptcyDate { get; set; }
        public decimal? MaxAdvLoanAmount { get; set; }
        public string? ReferralId { get; set; }
        public uint? ReferredById { get; set; }
        public DateTime? CreatedDate { get; set; }
        public uint? CreatedBy { get; set; }
        public DateTime? LastUpdateDate { get; set; }
        public uint? LastUpdateId { get; set; }
        /// <summary>
        /// HeardAboutId is nullable here but a plain uint on CustomerModel, so null has no direct
        /// counterpart there, and null ?? 0 would read as 0.
        /// </summary>
        public uint? HeardAboutId { get; set; }
        public string? EmailAddress { get; set; }
        public bool? InetEnabled { get; set; }
        public string? InetPassword { get; set; }
        public uint? InetQuestionId { get; set; }
        public string? InetAnswer { get; set; }
        public bool? AgreeContact { get; set; }
        public bool? AgreeEdd { get; set; }
        public bool? AgreeSale { get; set; }
        public bool? IsMilitary { get; set; }
        public uint? StatusId { get; set; }
        public uint? LastStoreId { get; set; }
        public uint? ScanId { get; set; }
        public decimal? MaxTtlLoanAmount { get; set; }
        public string? PublicId { get; set; }
    }
}
