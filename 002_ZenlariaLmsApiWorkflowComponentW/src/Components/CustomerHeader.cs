/*
 * Workflow header that shows a configurable list of customer facts: name, identification number,
 * date of birth, contact details, primary bank account and card, plus selected custom fields.
 * Request registers a customer lookup whose callback fills the properties. GetDetails then turns
 * each configured DetailSelections entry into a labeled HeaderDetail through CreateDetail and
 * drops entries with nothing to show. DisplayDetails maps the older dictionary format onto
 * DetailSelections in both directions. GetDetails needs the callback to have run first, since
 * custom field lookups read the CustomFields dictionary it sets.
 */
using Zenlaria.Abstractions;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Customer;
using Zenlaria.Lms.Api.Enumeration.Workflow;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Zenlaria.Shared.Api.Models.System.CustomFields;
using Zenlaria.Shared.Api.Models.User;
using Zenlaria.Shared.Workflow.Models;
using Zenlaria.Shared.Workflow.Models.DataProviders;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;

/// <summary>
/// Customer Header component.
/// </summary>
[Serializable]
[WorkflowConfiguration("workflow_definition_component_header_customerinfo", "workflow_definition_component_header_customerinfodescription")]
public class CustomerHeader : WorkflowComponent, IWorkflowHeaderV2, IRequestData
{
    /// <summary>
    /// Allows the dynamic configuration of the headers details.
    /// </summary>
    [ConfigurableProperty("workflow_definition_defails_description_header", ConfigurablePropertyDisplayType.DropDownList, typeof(CustomerHeaderList), CustomFieldCategory = CustomFieldCategory.Customer)]
    public List<IHeaderDetailItem>? DetailSelections { get; set; }

    /// <summary>
    ///  Backwards-compatibility property as the old system used a dictionary rather than a list of store objects.
    /// </summary>
    public Dictionary<string, int> DisplayDetails
    {
        // Only enum-based items appear here; custom field selections are left out, and a null list
        // gives an empty dictionary. Items are keyed by DisplayName, so two items with the same
        // display name make ToDictionary throw.
        get => DetailSelections?.OfType<EnumHeaderDetailItem<CustomerHeaderList>>().ToDictionary(x => x.DisplayName, x => (int)x.Value) ?? new Dictionary<string, int>();
        // Rebuilds DetailSelections from the dictionary values only. The keys are ignored, and any
        // custom field items selected before are replaced.
        set => DetailSelections = value.Select(x => EnumHeaderDetailItem.CreateItem(typeof(CustomerHeaderList), x.Value)).ToList();
    }

    /// <summary>
    /// Id
    /// </summary>
    public uint? CustomerId { get; set; }

    /// <summary>
    /// Customer type.
    /// </summary>
    public CustomerType? CustomerType { get; set; }

    /// <summary>
    /// First name.
    /// </summary>
    public string? FirstName { get; set; }

    /// <summary>
    /// Last name.
    /// </summary>
    public string? LastName { get; set; }

    /// <summary>
    /// Date of birth.
    /// </summary>
    public DateTime? DateOfBirth { get; set; }

    /// <summary>
    /// NIN.
    /// </summary>
    public string? NIN { get; set; }

    /// <summary>
    /// NIN type.
    /// </summary>
    public NINType? NINType { get; set; }

    /// <summary>
    /// Email address
    /// </summary>
    public string? Email { get; set; }

    /// <summary>
    /// Primary phone number.
    /// </summary>
    public string? PrimaryPhone { get; set; }

    /// <summary>
    /// Primary bank act.
    /// </summary>
    public string? BankNameAndLast4 { get; set; }

    /// <summary>
    /// Primary card.
    /// </summary>
    public string? CardNameAndLast4 { get; set; }

    /// <summary>
    /// Primary phone type.
    /// </summary>
    public string? PrimaryPhoneType { get; set; }

    /// <summary>
    /// Primary phone type id.
    /// </summary>
    public uint? PrimaryPhoneTypeId { get; set; }

    /// <summary>
    /// Custom fields.
    /// </summary>
    public Dictionary<uint, CustomFieldValueDataModel>? CustomFields { get; set; }

    /// <inheritdoc/>
    public IEnumerable<HeaderDetail> GetDetails()
    {
        // Null results from CreateDetail and details with a null or empty Value are filtered out.
        // For example, a CustomerName entry with both names null still gives the value ", " and is
        // kept, while an SSN entry with a null NIN gives an empty string and is dropped.
        var details = DetailSelections?.Select(CreateDetail).Where(detail => detail is not null).Select(detail => detail!).Where(detail => !string.IsNullOrEmpty(detail.Value)).ToArray();
        // A null DetailSelections yields an empty sequence instead of null.
        return details ?? [];
    }

    /// <summary>
    /// Builds one header entry from a configured item. The CustomerName case sets no Label, and the
    /// phone case uses the phone type name as its label when one is known.
    /// </summary>
    private HeaderDetail? CreateDetail(IHeaderDetailItem item)
    {
        // Item types other than the two handled patterns, and enum values without a case, map to
        // null and are skipped by GetDetails.
        return item switch
        {
            CustomFieldHeaderDetailItem customField => new HeaderDetail
            {
                Configuration = customField,
                Label = customField.DisplayName,
                Value = GetCustomFieldValue(customField.CustomFieldId),
            },
            EnumHeaderDetailItem<CustomerHeaderList> enumDetail => enumDetail.Value switch
            {
                CustomerHeaderList.CustomerName => new HeaderDetail
                {
                    Configuration = enumDetail,
                    Value = $"{LastName ?? string.Empty}, {FirstName ?? string.Empty}",
                },
                CustomerHeaderList.SSN => new HeaderDetail
                {
                    Configuration = enumDetail,
                    Label = "customer_info_ssn",
                    Value = NIN ?? string.Empty,
                    FormatType = "ssn",
                },
                CustomerHeaderList.DateOfBirth => new HeaderDetail
                {
                    Configuration = enumDetail,
                    Label = "customer_info_dob",
                    Value = DateOfBirth?.ToShortDateString() ?? string.Empty,
                },
                CustomerHeaderList.EmailAddress => new HeaderDetail
                {
                    Configuration = enumDetail,
                    Label = "customer_info_email_address",
                    Value = Email ?? string.Empty,
                },
                CustomerHeaderList.PrimaryPhoneNumber => new HeaderDetail
                {
                    Configuration = enumDetail,
                    Label = PrimaryPhoneType ?? "workflow_headers_customerinfo_defaultphoneheader",
                    Value = PrimaryPhone ?? string.Empty,
                    FormatType = "phone",
                },
                CustomerHeaderList.BankAct => BankNameAndLast4 is null ? null : new HeaderDetail
                {
                    Configuration = enumDetail,
                    Label = "customer_info_primary_bank_act",
                    Value = BankNameAndLast4,
                },
                CustomerHeaderList.CardName => CardNameAndLast4 is null ? null : new HeaderDetail
                {
                    Configuration = enumDetail,
                    Label = "customer_info_active_cards",
                    Value = CardNameAndLast4,
                },
                _ => null,
            },

            _ => null,
        };
    }

    /// <summary>
    /// Returns the custom field's value, or an empty string when the id has no entry. It
    /// dereferences CustomFields without a null check, so it relies on the Request callback having
    /// set that dictionary first.
    /// </summary>
    private string GetCustomFieldValue(uint customFieldId)
    {
        if (!CustomFields!.ContainsKey(customFieldId))
        {
            return string.Empty;
        }

        return CustomFields[customFieldId].Value;
    }

    /// <summary>
    /// Requests data for CustomerHeader
    /// </summary>
    public void Request(IRequestBuilder requestBuilder)
    {
        // Without instance properties there is no customer or company to look up, so nothing is
        // requested and the fields keep their values.
        if (InstanceProperties == null)
        {
            return;
        }

        requestBuilder.Request(new CustomerArgs()
        {
            CustomerId = InstanceProperties.CustomerId,
            CompanyId = InstanceProperties.CompanyId,
        })
        .Receive<Customer>(response =>
        {
            // With a null response every field below becomes null, except CustomFields, which
            // becomes an empty dictionary.
            CustomerId = response?.CustomerId;
            FirstName = response?.CustomerFirstName;
            LastName = response?.CustomerLastName;
            NIN = response?.NIN;
            NINType = response?.NINType;
            Email = response?.EmailAddress;
            PrimaryPhone = response?.PrimaryPhone;
            BankNameAndLast4 = response?.BankNameAndLast4;
            CardNameAndLast4 = response?.CardNameAndLast4;
            PrimaryPhoneType = response?.PrimaryPhoneType;
            PrimaryPhoneTypeId = response?.PrimaryPhoneTypeId;
            CustomerType = response?.CustomerType;
            DateOfBirth = response?.DateOfBirth;
            // Custom fields are indexed by FieldId for GetCustomFieldValue; a response with two
            // fields sharing a FieldId makes ToDictionary throw. An empty dictionary instead of
            // null lets later custom field lookups run.
            CustomFields = response?.CustomFields is null ?
                new Dictionary<uint, CustomFieldValueDataModel>() :
                response.CustomFields.ToDictionary(field => field.FieldId, field => field);
        });
    }
}
