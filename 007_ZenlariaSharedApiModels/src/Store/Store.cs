/*
 * Carries one store's full record as settable properties with no behaviour: ids, address and
 * contact details, open and close dates, ledger and ACH settings, location, and display flags.
 * Nullable members can be left empty, but the non-nullable uint and bool members fall back to 0
 * and false when unset, so an unset value looks the same as a real 0 or false.
 */
namespace Zenlaria.Shared.Api.Models.Store
{
    public class Store
    {
        public uint StoreId { get; set; }
        public uint? CompanyId { get; set; }
        public uint? DistrictId { get; set; }
        /// <summary>
        /// StoreNumber is nullable here, unlike StoreView.StoreNum, so a store without a number
        /// stays null rather than 0.
        /// </summary>
        public uint? StoreNumber { get; set; }
        public uint CorporateId { get; set; }
        public uint CorporateEntity { get; set; }
        public bool DisplayFlag { get; set; }
        public string StoreName { get; set; }
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string City { get; set; }
        public uint StateId { get; set; }
        public string ZipCode { get; set; }
        public string PhoneNumber { get; set; }
        /// <summary>
        /// OpenDate and CloseDate are both nullable, and nothing in this class checks that one
        /// comes after the other.
        /// </summary>
        public DateTime? OpenDate { get; set; }
        public string FaxNumber { get; set; }
        public string StoreEmailAddress { get; set; }
        public string StoreHours { get; set; }
        public uint StoreHoursSetupId { get; set; }
        public string LicenseNumber { get; set; }
        public string CheckCashingLicenseNumber { get; set; }
        public uint? ContractOptionId { get; set; }
        public uint? BrandOptionId { get; set; }
        public string BrandPhone { get; set; }
        public string CheckName { get; set; }
        public string ACHId { get; set; }
        public string AchCompanyId { get; set; }
        public string AchBatchName { get; set; }
        public string CLVerifyBranchId { get; set; }
        public uint PreferredCustomerProfileId { get; set; }
        public uint? StoreTimezoneId { get; set; }
        public bool ObservesDST { get; set; }
        public string IPAddress { get; set; }
        public string SolomanDefaultId { get; set; }
        public string SolomanTitleId { get; set; }
        public bool IsCollectionsStore { get; set; }
        public bool IsCentralServicingEnabled { get; set; }
        public string GeneralLedgerClassName { get; set; }
        public string GeneralLedgerAdvanceClassName { get; set; }
        public string GeneralLedgerTitleClassName { get; set; }
        public string DefaultSubAccount { get; set; }
        public string AdvanceSubAccount { get; set; }
        public string TitleSubAccount { get; set; }
        public DateTime? CloseDate { get; set; }
        public bool IsInternetOnly { get; set; }
        public string SuretyBond { get; set; }
        public string County { get; set; }
        public string ManagerName { get; set; }
        public uint? LastStorageProviderId { get; set; }
        public bool IsVirtualStore { get; set; }
        public uint OracleId { get; set; }
        /// <summary>
        /// IsActive, IsReportable and ShowOnLocationMap are bool?, so null is a third state apart
        /// from false; the other flags are plain bool.
        /// </summary>
        public bool? IsActive { get; set; }
        public bool? IsReportable { get; set; }
        /// <summary>
        /// Latitude and Longitude are decimal? and may each be unset independently of the other.
        /// </summary>
        public decimal? Latitude { get; set; }
        public decimal? Longitude { get; set; }
        public bool? ShowOnLocationMap { get; set; }
        public bool ShowInLocationDropdown { get; set; }
        /// <summary>
        /// CountryId is a signed int? while the other numeric ids in this class are uint or uint?.
        /// </summary>
        public int? CountryId { get; set; }
    }
}
