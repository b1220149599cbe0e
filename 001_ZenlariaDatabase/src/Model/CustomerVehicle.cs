/*
 * Maps one ttl_vehicle row, a customer's vehicle with its title, tag, insurance, lien,
 * repossession and sale details, to one flat class. Column attributes name every column, and
 * TypeName values fix the store type where length or precision matters. Three virtual navigations
 * reach the address link, the lienholder and a list of additional property info, while
 * CustomFields lives only in memory. Clone returns a shallow copy, so references inside it are
 * shared with the original.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using Zenlaria.Database.Model.CustomFields;

namespace Zenlaria.Database.Model
{
    [ExcludeFromCodeCoverage]
    [Table("ttl_vehicle")]
    public class CustomerVehicle
    {


        [Key]
        [Column("id")]
        public uint Id { get; set; }

        [Column("company_id")]
        public uint CompanyId { get; set; }

        [Column("store_id")]
        public uint StoreId { get; set; }

        [Column("customer_id")]
        public uint CustomerId { get; set; }

        /// <summary>
        /// PropType is nullable, so a row with no property type loads as null rather than 0.
        /// </summary>
        [Column("prop_type")]
        public uint? PropType { get; set; }

        /// <summary>
        /// VehicleMake, VehicleModel, Mileage and Description start as empty strings, so a new
        /// instance carries empty text rather than null for them.
        /// </summary>
        [Column("v_make")]
        public string VehicleMake { get; set; } = string.Empty;

        [Column("v_model")]
        public string VehicleModel { get; set; } = string.Empty;

        [Column("purchase_date")]
        public DateTime? PurchaseDate { get; set; }

        [Column("vehicle_type")]
        public string VehicleType { get; set; }

        /// <summary>
        /// CoOwnerId is nullable yet starts at 0, so a new instance reports 0; only a NULL column
        /// or an explicit null assignment makes it null.
        /// </summary>
        [Column("coowner_id")]
        public uint? CoOwnerId { get; set; } = 0;

        [Column("coowner_first_name")]
        public string CoOwnerFirstName { get; set; }

        [Column("coowner_middle_name")]
        public string CoOwnerMiddleName { get; set; }

        [Column("coowner_last_name")]
        public string CoOwnerLastName { get; set; }

        [Column("coowner_suffix")]
        public string CoOwnerSuffix { get; set; }

        [Column("created_dt")]
        public DateTime? CreatedDate { get; set; }

        [Column("created_user_id")]
        public uint? CreatedUserId { get; set; }

        [Column("updated_dt")]
        public DateTime? UpdatedDate { get; set; }

        [Column("updated_user_id")]
        public uint? UpdatedUserId { get; set; }

        [Column("owner_name")]
        public string OwnerName { get; set; }

        /// <summary>
        /// A new instance carries "Excellent" as its condition until it is set; a value loaded from
        /// the row replaces it.
        /// </summary>
        [Column("v_condition")]
        public string VehicleCondition { get; set; } = "Excellent";

        [Column("v_bodystyle_id")]
        public uint VehicleBodyStyleId { get; set; }
       
        [Column("v_year")]
        public int? VehicleYear { get; set; }
        
        /// <summary>
        /// Mileage is text, so arithmetic or comparison on it needs parsing first, including
        /// handling the empty default.
        /// </summary>
        [Column("mileage")]
        public string Mileage { get; set; } = string.Empty;
        
        [Column("v_color")]
        public string VehicleColor { get; set; }
        
        /// <summary>
        /// The varchar(255) store type caps the description at 255 characters in the column.
        /// </summary>
        [Column("description", TypeName = "varchar(255)")]
        public string Description { get; set; } = string.Empty;
        
        [Column("v_vin")]
        public string VehicleVin { get; set; }
        
        [Column("v_titlenum")]
        public string VehicleTitleNum { get; set; }
        
        [Column("v_tagnum")]
        public string VehicleTagNum { get; set; }
        
        [Column("v_tag_state_id")]
        public uint VehicleTagStateId { get; set; }
        
        [Column("v_tag_county", TypeName = "varchar(24)")]
        public string VehicleTagCounty { get; set; }
        
        /// <summary>
        /// Stored as a date, so any time-of-day part of the value is not kept.
        /// </summary>
        [Column("v_tag_expire_date", TypeName = "date")]
        public DateTime? VehicleTagExpireDate { get; set; }

        [Column("ins_type")]
        public UInt16 InsuranceType { get; set; }

        [Column("ins_company", TypeName = "varchar(128)")]
        public string InsuranceCompany { get; set; }

        [Column("ins_policy_num", TypeName = "varchar(64)")]
        public string InsurancePolicyNum { get; set; }

        [Column("serial_num", TypeName = "varchar(64)")]
        public string SerialNumber { get; set; }

        [Column("bb_series", TypeName = "varchar(128)")]
        public string BbSeries { get; set; }

        [Column("bb_style", TypeName = "varchar(128)")]
        public string BbStyle { get; set; }

        [Column("est_value_src")]
        public string EstimatedValueSource { get; set; }

        /// <summary>
        /// decimal(19,4) keeps 19 digits with 4 after the point, so 123456.7891 fits but a fifth
        /// decimal place does not. EstimatedValue and InsuranceDeductibleAmount are nullable; the
        /// other decimal(19,4) amounts are not and default to 0.
        /// </summary>
        [Column("est_value", TypeName = "decimal(19,4)")]
        public decimal? EstimatedValue { get; set; }

        [Column("amt_owed", TypeName = "decimal(19,4)")]
        public decimal AmountOwed { get; set; }

        /// <summary>
        /// The three CVR numbers are capped at 6, 7 and 8 characters by their store types.
        /// </summary>
        [Column("cvr_control_num", TypeName = "varchar(6)")]
        public string CvrControlNumber { get; set; }

        [Column("cvr_request_num", TypeName = "varchar(7)")]
        public string CvrRequestNumber { get; set; }

        [Column("cvr_stateapp_num", TypeName = "varchar(8)")]
        public string CvrStateAppNumber { get; set; }
        
        [Column("cvr_last_update", TypeName = "datetime")]
        public DateTime? CvrLastUpdate { get; set; }

        [Column("max_loan_amt", TypeName = "decimal(19,4)")]
        public decimal MaxLoanAmount { get; set; }

        [Column("is_mileage_exempt")]
        public bool IsMileageExempt { get; set; }

        [Column("fee_percent", TypeName = "decimal(19,4)")]
        public decimal FeePercentage { get; set; }

        [Column("fee_type")]
        public uint FeeType { get; set; }

        [Column("have_key")]
        public bool HaveKey { get; set; }

        [Column("lien_placed")]
        public bool LienPlaced { get; set; }

        /// <summary>
        /// LienStatusId is nullable, so a vehicle with no lien status holds null, apart from the
        /// HasLien and LienPlaced booleans.
        /// </summary>
        [Column("lien_status_id", TypeName = "int(10)")]
        public uint? LienStatusId { get; set; }

        [Column("sold_ttl_id")]
        public uint SoldTtlId { get; set; }

        [Column("has_writing")]
        public bool HasWriting { get; set; }

        /// <summary>
        /// Out-for-repo, repo and cancel-repo each pair a nullable date with a uint transaction id,
        /// so a date can be null while its id reads 0.
        /// </summary>
        [Column("out_for_repo_dt", TypeName = "datetime")]
        public DateTime? OutForRepoDate { get; set; }

        [Column("repo_provider_id")]
        public uint RepoProviderId { get; set; }

        [Column("out_for_repo_trans_id")]
        public uint OutForRepoTransId { get; set; }

        [Column("repo_dt", TypeName = "datetime")]
        public DateTime? RepoDate { get; set; }

        [Column("storage_provider_id")]
        public uint StorageProviderId { get; set; }

        [Column("repo_trans_id")]
        public uint RepoTransId { get; set; }

        [Column("cancel_repo_dt", TypeName = "datetime")]
        public DateTime? CancelRepoDate { get; set; }

        [Column("cancel_repo_trans_id")]
        public uint CancelRepoTransId { get; set; }

        [Column("is_sold")]
        public bool IsSold { get; set; }

        [Column("sold_type")]
        public uint SoldType { get; set; }

        [Column("auction_loc", TypeName = "varchar(255)")]
        public string AuctionLoc { get; set; }

        [Column("winning_bid_id")]
        public uint WinningBidId { get; set; }

        [Column("sold_amount", TypeName = "decimal(19,4)")]
        public decimal SoldAmount { get; set; }

        [Column("sold_trans_id")]
        public uint SoldTransId { get; set; }

        [Column("v_title_state_id", TypeName = "int(10)")]
        public int? VehicleTitleStateId { get; set; }

        [Column("inactive_reason", TypeName = "varchar(255)")]
        public string InactiveReason { get; set; }

        [Column("acv_id")]
        public uint? AcvId { get; set; }

        [Column("ins_effective", TypeName = "datetime")]
        public DateTime? InsEffective { get; set; }

        [Column("ins_phone_number", TypeName = "varchar(24)")]
        public string InsPhoneNumber { get; set; }

        [Column("ins_expiration", TypeName = "datetime")]
        public DateTime? InsuranceExpiration { get; set; }

        [Column("ins_coverage_amt", TypeName = "decimal(19,4)")]
        public decimal InsuranceCoverageAmount { get; set; }

        [Column("v_doors", TypeName = "varchar(10)")]
        public string VehicleDoors { get; set; }

        [Column("v_secondary_color", TypeName = "varchar(30)")]
        public string VehicleSecondaryColor { get; set; }

        [Column("is_hidden")]
        public bool IsHidden { get; set; }

        [Column("ins_policy_status")]
        public int? InsurancePolicyStatus { get; set; }
        
        /// <summary>
        /// Active starts as true, so a new vehicle is active unless set otherwise; it is a separate
        /// column from IsHidden and IsSold.
        /// </summary>
        [Column("active_status")]
        public bool Active { get; set; } = true;
        
        [Column("sku_num", TypeName = "varchar(64)")]
        public string SkuNumber { get; set; }

        [Column("purchase_money", TypeName = "int(10)")]
        public uint? PurchaseMoneyId { get; set; }

        [Column("ins_deductible", TypeName = "decimal(19,4)")]
        public decimal? InsuranceDeductibleAmount { get; set; }

        [Column("has_lien")]
        public bool HasLien { get; set; }

        /// <summary>
        /// These four engine and condition strings start as "Unknown", so a new vehicle without
        /// that data carries this text, not null or empty.
        /// </summary>
        [Column("v_engine_size")]
        public string VehicleEngineSize { get; set; } = "Unknown";

        [Column("v_weight")]
        public uint? VehicleWeight { get; set; }

        [Column("v_engine_cylinders")]
        public string VehicleEngineCylinders { get; set; } = "Unknown";

        [Column("v_purchased_condition")]
        public string VehiclePurchasedCondition { get; set; } = "Unknown";

        [Column("v_fuel_type")]
        public string VehicleFuelType { get; set; } = "Unknown";

        /// <summary>
        /// Being virtual lets a lazy-loading proxy override these navigations; if nothing loads
        /// them they stay null.
        /// </summary>
        public virtual PropertyAddressLink PropertyAddressLink { get; set; }
        /// <summary>
        /// The foreign key for this link is declared on CustomerVehicleLienholder.CustomerVehicle
        /// through its vehicle_id column; this side holds a single reference.
        /// </summary>
        public virtual CustomerVehicleLienholder CustomerVehicleLienholder { get; set; }
        /// <summary>
        /// With no initializer, this list is null, not empty, when it has not been loaded.
        /// </summary>
        public virtual List<CustomerPropertyAdditionalInfo> AdditionalPropertyInfo { get; set; }

        /// <summary>
        /// NotMapped keeps CustomFields out of the ttl_vehicle columns, so its contents are not
        /// saved with the row; starting as an empty list lets callers add to it without a null
        /// check.
        /// </summary>
        [NotMapped]
        public List<CustomFieldValue> CustomFields { get; set; } = new();

        /// <summary>
        /// MemberwiseClone copies each field as is: values and strings can be reassigned on the
        /// copy independently, but CustomFields, AdditionalPropertyInfo and the navigation objects
        /// are the same instances, so adding a custom field to the clone also adds it to the
        /// original.
        /// </summary>
        public CustomerVehicle Clone()
        {
            return (CustomerVehicle)MemberwiseClone();
        }

    }
}
