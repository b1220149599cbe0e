/*
 * Holds what is recorded about one customer vehicle: owner and co-owner names, identity (year,
 * make, VIN, title and tag), insurance, valuation and loan limits, repossession and sale steps,
 * and activity flags. Related data hangs off it as a lienholder, an address link, additional-info
 * rows and custom-field values, all nullable references. Clone copies only the top level, so those
 * four references stay shared with the original.
 */
using System;
using System.Collections.Generic;
using Zenlaria.Shared.Api.Models.System.CustomFields;

namespace Zenlaria.Shared.Api.Models.Customer
{
    public class CustomerVehicle
    {
        public uint Id { get; set; }
        public uint CompanyId { get; set; }
        public uint StoreId { get; set; }
        public uint CustomerId { get; set; }
        public uint? PropType { get; set; }
        public DateTime? PurchaseDate { get; set; }
        public string? VehicleType { get; set; }
        /// <summary>
        /// CoOwnerId is nullable and separate from the four name parts, so names can be filled with
        /// no linked id, or the reverse.
        /// </summary>
        public uint? CoOwnerId { get; set; }
        public string? CoOwnerFirstName { get; set; }
        public string? CoOwnerMiddleName { get; set; }
        public string? CoOwnerLastName { get; set; }
        public string? CoOwnerSuffix { get; set; }
        public DateTime? CreatedDate { get; set; }
        public uint? CreatedUserId { get; set; }
        public DateTime? UpdatedDate { get; set; }
        public uint? UpdatedUserId { get; set; }
        public string? OwnerName { get; set; }
        /// <summary>
        /// Non-nullable ids such as VehicleBodyStyleId, RepoProviderId and StorageProviderId read
        /// as 0 when unset, unlike the uint? ids beside them.
        /// </summary>
        public uint VehicleBodyStyleId { get; set; }
        public int? VehicleYear { get; set; }
        public string? VehicleMake { get; set; }
        public string? VehicleModel { get; set; }
        public string? VehicleColor { get; set; }
        public string? VehicleVin { get; set; }
        public string? VehicleTitleNum { get; set; }
        public string? VehicleTagNum { get; set; }
        public uint? VehicleTagStateId { get; set; }
        public string? VehicleTagCounty { get; set; }
        public DateTime? VehicleTagExpireDate { get; set; }
        public ushort InsuranceType { get; set; }
        public string? InsuranceCompany { get; set; }
        public string? InsurancePolicyNum { get; set; }
        public string? SerialNumber { get; set; }
        public string? BbSeries { get; set; }
        public string? BbStyle { get; set; }
        public string? EstimatedValueSource { get; set; }
        /// <summary>
        /// EstimatedValue is nullable but AmountOwed and MaxLoanAmount are not, so a missing
        /// estimate is null while a missing owed amount is 0.
        /// </summary>
        public decimal? EstimatedValue { get; set; }
        public decimal AmountOwed { get; set; }
        public string? CvrControlNumber { get; set; }
        public string? CvrRequestNumber { get; set; }
        public string? CvrStateAppNumber { get; set; }
        public DateTime? CvrLastUpdate { get; set; }
        public decimal MaxLoanAmount { get; set; }
        public string? VehicleCondition { get; set; }
        public string? Mileage { get; set; }
        public bool IsMileageExempt { get; set; }
        public string? Description { get; set; }
        public decimal FeePercentage { get; set; }
        /// <summary>
        /// These five person fields have the same types as the fields of the same names on
        /// CustomerSql, so values copy across without a cast.
        /// </summary>
        public int? EyeColor { get; set; }
        public int? Race { get; set; }
        public string? Height { get; set; }
        public string? Weight { get; set; }
        public string? Sex { get; set; }
        public uint FeeType { get; set; }
        public bool HaveKey { get; set; }
        public bool LienPlaced { get; set; }
        public uint? LienStatusId { get; set; }
        public uint SoldTtlId { get; set; }
        public bool HasWriting { get; set; }
        /// <summary>
        /// Each repossession step pairs a nullable date with a transaction id. OutForRepoTransId is
        /// nullable while RepoTransId and CancelRepoTransId are plain uint, so when unset the first
        /// is null and the others are 0.
        /// </summary>
        public DateTime? OutForRepoDate { get; set; }
        public uint RepoProviderId { get; set; }
        public uint? OutForRepoTransId { get; set; }
        public DateTime? RepoDate { get; set; }
        public uint StorageProviderId { get; set; }
        public uint RepoTransId { get; set; }
        public DateTime? CancelRepoDate { get; set; }
        public uint CancelRepoTransId { get; set; }
        /// <summary>
        /// IsSold is independent of SoldType, SoldAmount, SoldTransId and WinningBidId, which
        /// default to 0 and are neither set nor cleared by it.
        /// </summary>
        public bool IsSold { get; set; }
        public uint SoldType { get; set; }
        public string? AuctionLoc { get; set; }
        public uint WinningBidId { get; set; }
        public decimal SoldAmount { get; set; }
        public uint SoldTransId { get; set; }
        public uint? VehicleTitleStateId { get; set; }
        public bool Active { get; set; }
        public string? InactiveReason { get; set; }
        public uint? AcvId { get; set; }
        public string? VehicleEngineSize { get; set; }
        public string? VehicleEngineCylinders { get; set; }
        public DateTime? InsEffective { get; set; }
        public string? InsPhoneNumber { get; set; }
        public DateTime? InsuranceExpiration { get; set; }
        public decimal InsuranceCoverageAmount { get; set; }
        public string? VehicleDoors { get; set; }
        public string? VehiclePurchasedCondition { get; set; }
        public string? VehicleFuelType { get; set; }
        public string? VehicleSecondaryColor { get; set; }
        public bool IsHidden { get; set; }
        public int? InsurancePolicyStatus { get; set; }
        public string? SkuNumber { get; set; }
        public uint? PurchaseMoneyId { get; set; }
        public decimal? InsuranceDeductibleAmount { get; set; }
        public bool HasLien { get; set; }
        public uint? VehicleWeight { get; set; }
        public decimal? MaxFeePercentage { get; set; }
        /// <summary>
        /// These references are null until assigned; AdditionalPropertyInfo and CustomFields start
        /// null here, unlike EmployerDetail.CustomFields.
        /// </summary>
        public PropertyAddressLink? PropertyAddressLink { get; set; }
        public CustomerVehicleLienholder? CustomerVehicleLienholder { get; set; }
        public List<CustomerPropertyAdditionalInfo>? AdditionalPropertyInfo { get; set; }
        public List<CustomFieldValueDataModel>? CustomFields { get; set; }

        /// <summary>
        /// Reference fields are copied by reference. After var c = v.Clone(), c.CustomFields.Add(x)
        /// also adds x to v.CustomFields, and editing c.CustomerVehicleLienholder.City changes v's
        /// lienholder too.
        /// </summary>
        public CustomerVehicle Clone()
        {
            return (CustomerVehicle)this.MemberwiseClone();
        }
    }
}
