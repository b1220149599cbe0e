/*
 * Maps one row of the store table to a flat class of identity, address, contact, licensing,
 * accounting, location and display settings. Each property is bound to its column by a Column
 * attribute, and many property names differ from their columns, for example StoreId from id and
 * IsActive from status. Nullable types mark the columns that may be empty. The class holds no
 * logic and is excluded from code coverage.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Database.Model
{
    [ExcludeFromCodeCoverage]
    [Table("store")]
    public class Store
    {
        /// <summary>
        /// The key property is named StoreId but maps to the column id.
        /// </summary>
        [Column("id")]
        public uint StoreId { get; set; }

        /// <summary>
        /// CompanyId, DistrictId and StoreNumber are nullable, so a store row can exist without a
        /// company, district or number.
        /// </summary>
        [Column("company_id")]
        public uint? CompanyId { get; set; }

        [Column("district_id")]
        public uint? DistrictId { get; set; }

        [Column("store_num")]
        public uint? StoreNumber { get; set; }

        /// <summary>
        /// CorporateId and CorporateEntity are non-nullable and read as 0 on a new object.
        /// </summary>
        [Column("corp_id")]
        public uint CorporateId { get; set; }

        [Column("corp_entity")]
        public uint CorporateEntity { get; set; }

        [Column("display_flag")]
        public bool DisplayFlag { get; set; }

        [Column("name")]
        public string StoreName { get; set; }

        [Column("addr1")]
        public string AddressLine1 { get; set; }

        [Column("addr2")]
        public string AddressLine2 { get; set; }

        [Column("city")]
        public string City { get; set; }

        /// <summary>
        /// StateId is a plain uint with no navigation property here, so loading the state needs a
        /// separate lookup by this id.
        /// </summary>
        [Column("state_id")]
        public uint StateId { get; set; }

        [Column("zip")]
        public string ZipCode { get; set; }

        [Column("phone")]
        public string PhoneNumber { get; set; }

        /// <summary>
        /// OpenDate is a DateTime, so it includes a time-of-day part, unlike the DateOnly dates in
        /// Schedule.
        /// </summary>
        [Column("open_date")]
        public DateTime? OpenDate { get; set; }

        [Column("fax")]
        public string FaxNumber { get; set; }

        [Column("store_email")]
        public string StoreEmailAddress { get; set; }

        [Column("store_hours")]
        public string StoreHours { get; set; }

        /// <summary>
        /// StoreHours keeps the hours as text, while this column holds a separate numeric setup id.
        /// </summary>
        [Column("store_hours_setup")]
        public uint StoreHoursSetupId { get; set; }

        [Column("license_num")]
        public string LicenseNumber { get; set; }

        [Column("cc_license_num")]
        public string CheckCashingLicenseNumber { get; set; }

        [Column("contract_opt_id")]
        public uint? ContractOptionId { get; set; }

        [Column("brand_opt_id")]
        public uint? BrandOptionId { get; set; }

        [Column("brand_phone")]
        public string BrandPhone { get; set; }

        [Column("check_name")]
        public string CheckName { get; set; }

        [Column("ach_id")]
        public string ACHId { get; set; }

        [Column("ach_cmpy_name")]
        public string AchCompanyId { get; set; }

        [Column("ach_batch_name")]
        public string AchBatchName { get; set; }

        [Column("clv_branch_id")]
        public string CLVerifyBranchId { get; set; }

        [Column("pref_cust_profile_id")]
        public uint PreferredCustomerProfileId { get; set; }

        /// <summary>
        /// The time zone id may be null, while ObservesDST is always true or false.
        /// </summary>
        [Column("timezone_id")]
        public uint? StoreTimezoneId { get; set; }

        [Column("observe_dst")]
        public bool ObservesDST { get; set; }

        [Column("ip_addr")]
        public string IPAddress { get; set; }

        [Column("sol_default_id")]
        public string SolomanDefaultId { get; set; }

        [Column("sol_ttl_id")]
        public string SolomanTitleId { get; set; }

        [Column("collections_store")]
        public bool IsCollectionsStore { get; set; }

        [Column("enable_central_servicing")]
        public bool IsCentralServicingEnabled { get; set; }

        /// <summary>
        /// The general ledger class names and sub-accounts are kept as free text, with one value
        /// for default, advance and title entries each.
        /// </summary>
        [Column("gl_class_name")]
        public string GeneralLedgerClassName { get; set; }

        [Column("gl_advance_class_name")]
        public string GeneralLedgerAdvanceClassName { get; set; }

        [Column("gl_title_class_name")]
        public string GeneralLedgerTitleClassName { get; set; }

        [Column("default_sub_account")]
        public string DefaultSubAccount { get; set; }

        [Column("advance_sub_account")]
        public string AdvanceSubAccount { get; set; }

        [Column("title_sub_account")]
        public string TitleSubAccount { get; set; }

        /// <summary>
        /// A null CloseDate is how this row represents a store that has no close date.
        /// </summary>
        [Column("close_date")]
        public DateTime? CloseDate { get; set; }

        [Column("inet_only")]
        public bool IsInternetOnly { get; set; }

        [Column("surety_bond")]
        public string SuretyBond { get; set; }

        [Column("county")]
        public string County { get; set; }

        [Column("manager_name")]
        public string ManagerName { get; set; }

        [Column("last_storage_provider_id")]
        public uint? LastStorageProviderId { get; set; }

        [Column("virtual_store")]
        public bool IsVirtualStore { get; set; }

        [Column("oracle_id")]
        public uint OracleId { get; set; }

        /// <summary>
        /// The status column maps to a nullable bool, so IsActive can be true, false or null, and
        /// callers must handle all three.
        /// </summary>
        [Column("status")]
        public bool? IsActive { get; set; }

        [Column("is_reportable")]
        public bool? IsReportable { get; set; }

        /// <summary>
        /// Latitude and Longitude are decimal so coordinates keep their exact stored digits, and
        /// either one may be null.
        /// </summary>
        [Column("latitude")]
        public decimal? Latitude { get; set; }

        [Column("longitude")]
        public decimal? Longitude { get; set; }

        /// <summary>
        /// ShowOnLocationMap is nullable, but ShowInLocationDropdown always has a value and
        /// defaults to false.
        /// </summary>
        [Column("show_on_location_map")]
        public bool? ShowOnLocationMap { get; set; }

        [Column("show_in_location_dropdown")]
        public bool ShowInLocationDropdown { get; set; }

        [Column("country_id")]
        public int? CountryId { get; set; }
    }
}
