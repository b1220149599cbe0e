/*
 * Declares storage of custom field definitions, their predefined choices and the values kept
 * against records such as customers and loans. Field lookups filter by company and by the zone,
 * division, region, district and store hierarchy. Loan values are written with the acting user,
 * the store and the hdrId. Some methods take long ids and others take uint, so callers may need to
 * convert between them.
 */
using System.Collections.Generic;
using Zenlaria.Database.Model.CustomFields;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Shared.Api.Models.CustomFields;
using Zenlaria.Shared.Api.Models.System.CustomFields;

namespace Zenlaria.Database.Repository
{
    public interface ICustomFieldsRepository
    {
        List<CustomField> GetCustomFields(uint companyId, uint categoryId);
        /// <summary>
        /// An overload of the method above that takes several category ids at once.
        /// </summary>
        List<CustomField> GetCustomFields(uint companyId, uint[] categoryId);
        CustomField GetCustomFieldInfo(uint customFieldId);
        /// <summary>
        /// These take long ids, unlike the uint ids used by most methods here.
        /// </summary>
        List<CustomFieldValue> GetFieldValues(long companyId, long fieldId, long recordId);
        List<CustomFieldValueData> GetValuesForRecords(uint companyId, uint zoneId, uint divisionId, uint regionId, uint districtId, 
            uint storeId, CustomFieldCategory category, List<uint> recordIds);
        List<CustomFieldRecord> GetRecordsForCustomer(uint companyId, uint customerId);
        List<CustomFieldValue> GetValues(uint companyId, List<uint> valueIds);
        List<CustomFieldDefinedValue> GetDefinedFieldValues(long companyId, long fieldId);
        List<CustomField> GetDefinedFields(CustomFieldCategory category, long companyId, long zoneId, long divisionId,
            long regionId, long districtId, long storeId);
        /// <summary>
        /// Logs an FDIC asset update request and its response with both timestamps and an error
        /// data string, and returns a long.
        /// </summary>
        long LogFdicAssetUpdate(uint companyId, System.DateTime requestTs, FdicAssetUpdateRequest request, System.DateTime responseTs, FdicAssetUpdateResponse response, string errorData);
        long SaveFieldValue(CustomFieldValue value);
        uint UpdateFieldValue(CustomFieldValue value);
        /// <summary>
        /// Loan value writes take the hdrId and store as well as the value, and
        /// SaveLoanCustomFieldValueChangesToLog records a batch of changes for the same scope,
        /// reporting a bool.
        /// </summary>
        long SaveLoanCustomFieldValue(uint companyId, uint userId, uint storeId, uint hdrId, CustomFieldValue value);
        long UpdateLoanCustomFieldValue(uint companyId, uint userId, uint storeId, uint hdrId, CustomFieldValue value);
        void SaveValues(IEnumerable<CustomFieldValue> values);
        List<CustomFieldDefinedValueData> GetDefinedValueData(uint companyId, uint zoneId, uint divisionId, uint regionId, uint districtId, uint storeId,
            List<uint> fieldIds, List<uint> storeIds);
        long SaveFieldDefinedValue(CustomFieldDefinedValue value);
        long UpdateFieldDefinedValue(CustomFieldDefinedValue value);
        bool SaveLoanCustomFieldValueChangesToLog(uint companyId, uint userId, uint storeId, uint hdrId, IEnumerable<CustomFieldValueChangesModel> customFieldValueChanges);
    }
}
