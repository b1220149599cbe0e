/*
 * Holds one nullable required-fields object per customer form section, such as address, phone,
 * bank account, vehicle and conductors, and a method that fills them for a company, form and
 * group. Callers await SetRequiredFields and then read the section properties, since the method
 * itself returns no data. ClearAllRequiredFields is the synchronous counterpart that takes no
 * arguments.
 */
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Reflection;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Flurl;
using Flurl.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Localization;
using Zenlaria.Lms.Api.Enumeration.RequiredFields;
using Zenlaria.Shared.Api.Models.System.RequiredFields;
using MethodBase = System.Reflection.MethodBase;

namespace Zenlaria.App.Components.Services
{
    public interface ISystemRequiredFieldsService
    {
        /// <summary>
        /// These fourteen properties all have public setters, so a caller can overwrite a section
        /// directly, not only through SetRequiredFields.
        /// </summary>
        GeneralInformationRequiredFields? GeneralInformationRequiredFields { get; set; }
        AddressRequiredFields? AddressRequiredFields { get; set; }
        PhoneRequiredFields? PhoneRequiredFields { get; set; }
        IdentificationRequiredFields? IdentificationRequiredFields { get; set; }
        BankAccountRequiredFields? BankAccountRequiredFields { get; set; }
        EmploymentInformationRequiredFields? EmploymentInformationRequiredFields { get; set; }
        CreditCardsRequiredFields? CreditCardsRequiredFields { get; set; }
        VehicleRequiredFields? VehicleRequiredFields { get; set; }
        CallsRequiredFields? CallsRequiredFields { get; set; }
        AppointmentsRequiredFields? AppointmentsRequiredFields { get; set; }
        ConductorsRequiredFields? ConductorsRequiredFields { get; set; }
        VariousCommentsAndReasonsRequiredFields? VariousCommentsAndReasonsRequiredFields { get; set; }
        AdditionalInformationRequiredFields? AdditionalInformationRequiredFields { get; set; }
        PersonalPropertyRequiredFields? PersonalPropertyRequiredFields { get; set; }
        /// <summary>
        /// The form and group are passed as enum values, and the cancellation token is optional.
        /// </summary>
        Task SetRequiredFields(uint companyId, RequiredFieldsForm requiredFieldsFormName, RequiredFieldsGroup requiredFieldsGroupName, CancellationToken cancellationToken = default);
        void ClearAllRequiredFields();
    }
}
