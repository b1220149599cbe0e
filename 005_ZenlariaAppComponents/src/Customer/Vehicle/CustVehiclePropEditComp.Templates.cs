/*
 * Each group template pairs the form's item dictionary with a function that yields that group's
 * field names in order. ItemsTemplate turns the pair into a fragment that calls the function again
 * at every render and emits one TelerikFormItemRenderer for each name the dictionary holds. The
 * lists depend on component state: feature flags (enableItemizedPropertyOwnerName,
 * enableCustomerDemographics, enableDefaultFeePercentage), the Vehicle*Visible properties and
 * ActiveVehicleProp's Active, HasLien and CustomerVehicleLienholder. So a change to that state
 * shows the next time the group renders, without the template being rebuilt.
 */
using Microsoft.AspNetCore.Components;
using Telerik.Blazor.Components;

namespace Zenlaria.App.Components.Customer.Vehicle;

/// <summary>
/// The group templates RenderPropertyFormItems lays out: each renders the form items of its group,
/// in the order and under the conditions of the form's markup (CustVehiclePropEditComp.razor).
/// </summary>
public partial class CustVehiclePropEditComp
{
    private RenderFragment<FormGroupRendererTemplateContext> VehicleGeneralInformationTemplate(Dictionary<string, IFormItem> formItems)
        => ItemsTemplate(formItems, VehicleGeneralInformationFields);

    private RenderFragment<FormGroupRendererTemplateContext> VehicleLienTemplate(Dictionary<string, IFormItem> formItems)
        => ItemsTemplate(formItems, LienFields);

    private RenderFragment<FormGroupRendererTemplateContext> VehicleTagTitleTemplate(Dictionary<string, IFormItem> formItems)
        => ItemsTemplate(formItems, () => ["VehicleTitleNum", "VehicleTitleStateId", "VehicleTagNum", "VehicleTagStateId", "VehicleTagCounty", "VehicleTagExpireDate"]);

    private RenderFragment<FormGroupRendererTemplateContext> VehicleCvrTemplate(Dictionary<string, IFormItem> formItems)
        => ItemsTemplate(formItems, () => ["CvrControlNumber", "CvrRequestNumber", "CvrStateAppNumber", "CvrLastUpdate", "MaxLoanAmount"]);

    private RenderFragment<FormGroupRendererTemplateContext> VehicleLienholderTemplate(Dictionary<string, IFormItem> formItems)
        => ItemsTemplate(formItems, LienholderFields);

    private RenderFragment<FormGroupRendererTemplateContext> VehicleLocationTemplate(Dictionary<string, IFormItem> formItems)
        => ItemsTemplate(formItems, LocationFields);

    private RenderFragment<FormGroupRendererTemplateContext> VehicleInsuranceTemplate(Dictionary<string, IFormItem> formItems)
        => ItemsTemplate(formItems, () => ["InsuranceType", "InsuranceCompany", "InsurancePolicyNum", "InsurancePolicyStatus", "InsEffective", "InsuranceExpiration", "InsuranceCoverageAmount", "InsuranceDeductibleAmount", "InsPhoneNumber"]);

    private RenderFragment<FormGroupRendererTemplateContext> VehiclePhotosTemplate(Dictionary<string, IFormItem> formItems)
        => ItemsTemplate(formItems, PhotoFields);

    /// <summary>
    /// Vehicle and property forms each render the single CustomFields item as their whole group.
    /// </summary>
    private RenderFragment<FormGroupRendererTemplateContext> VehicleCustomFieldsTemplate(Dictionary<string, IFormItem> formItems)
        => ItemsTemplate(formItems, () => ["CustomFields"]);

    private RenderFragment<FormGroupRendererTemplateContext> PropertyGeneralInformationTemplate(Dictionary<string, IFormItem> formItems)
        => ItemsTemplate(formItems, PropertyGeneralInformationFields);

    private RenderFragment<FormGroupRendererTemplateContext> PropertyLocationTemplate(Dictionary<string, IFormItem> formItems)
        => ItemsTemplate(formItems, LocationFields);

    private RenderFragment<FormGroupRendererTemplateContext> PropertyLienTemplate(Dictionary<string, IFormItem> formItems)
        => ItemsTemplate(formItems, () => ["LienStatusId", "Active", .. ActiveVehicleProp.Active ? Array.Empty<string>() : ["InactiveReason"], "PurchaseMoneyId"]);

    private RenderFragment<FormGroupRendererTemplateContext> PropertyPhotosTemplate(Dictionary<string, IFormItem> formItems)
        => ItemsTemplate(formItems, PhotoFields);

    private RenderFragment<FormGroupRendererTemplateContext> PropertyCustomFieldsTemplate(Dictionary<string, IFormItem> formItems)
        => ItemsTemplate(formItems, () => ["CustomFields"]);

    /// <summary>
    /// Looks the VIN up in Black Book before the type's fields are chosen; the lookup itself skips
    /// a blank VIN, a type Black Book does not value, and Black Book being off.
    /// </summary>
    private Task MaybeFetchVehicleInfo() => LookupVehicleByVin();

    /// <summary>
    /// Renders the items named by fields, read when the group renders so the conditions follow the
    /// current values; a name the form does not declare is skipped.
    /// </summary>
    private static RenderFragment<FormGroupRendererTemplateContext> ItemsTemplate(Dictionary<string, IFormItem> formItems, Func<IEnumerable<string>> fields)
        => context => builder =>
        {
            // The field function is called here on every render, not when the template is made.
            foreach (var field in fields())
            {
                // Names the form never declared, such as flag-gated items, are dropped without
                // error.
                if (formItems.TryGetValue(field, out var item))
                {
                    builder.OpenComponent<TelerikFormItemRenderer>(0);
                    builder.AddComponentParameter(1, "Item", item);
                    // Keying by field name lets the diff match each item across renders when
                    // conditional items appear or disappear. Names within one list must therefore
                    // be unique, because Blazor rejects duplicate sibling keys.
                    builder.SetKey(field);
                    builder.CloseComponent();
                }
            }
        };

    /// <summary>
    /// This iterator is lazy and runs again each time the group renders. With every flag off and no
    /// Visible property true it yields 19 names: OwnerName, CoOwnerInfoLink, VehicleType,
    /// VehicleVin, the 14 fixed fields and Description. With every flag on and every Visible
    /// property true it yields 35.
    /// </summary>
    private IEnumerable<string> VehicleGeneralInformationFields()
    {
        yield return "OwnerName";
        yield return "CoOwnerInfoLink";
        // The itemized co-owner name parts come right after the co-owner link.
        if (enableItemizedPropertyOwnerName)
        {
            yield return "CoOwnerFirstName";
            yield return "CoOwnerMiddleName";
            yield return "CoOwnerLastName";
            yield return "CoOwnerSuffix";
        }
        yield return "VehicleType";
        yield return "VehicleVin";
        if (VehicleYearVisible) yield return "VehicleYear";
        if (VehicleMakeVisible) yield return "VehicleMake";
        if (VehicleModelVisible) yield return "VehicleModel";
        if (VehicleSeriesVisible) yield return "BbSeries";
        if (VehicleBodyStyleVisible) yield return "VehicleBodyStyleId";
        // These fields are listed whatever the vehicle type; only year, make, model, series and
        // body style depend on their Visible flags.
        foreach (var field in new[] { "VehicleEngineSize", "VehicleEngineCylinders", "VehicleDoors", "VehiclePurchasedCondition", "PurchaseDate",
            "VehicleFuelType", "VehicleColor", "VehicleSecondaryColor", "VehicleWeight", "Mileage", "IsMileageExempt", "VehicleCondition",
            "EstimatedValue", "AmountOwed" })
        {
            yield return field;
        }
        foreach (var field in DemographicFields())
        {
            yield return field;
        }
        yield return "Description";
        if (enableDefaultFeePercentage)
        {
            yield return "FeePercentage";
            yield return "FeeType";
        }
    }

    /// <summary>
    /// This yields 10 names, or 15 when demographics are on. The property form reuses vehicle field
    /// names such as VehicleMake and MaxLoanAmount.
    /// </summary>
    private IEnumerable<string> PropertyGeneralInformationFields()
    {
        foreach (var field in new[] { "VehicleMake", "VehicleModel", "SerialNumber", "SkuNumber", "VehicleColor", "VehicleCondition",
            "EstimatedValue", "InsuranceDeductibleAmount", "MaxLoanAmount" })
        {
            yield return field;
        }
        foreach (var field in DemographicFields())
        {
            yield return field;
        }
        yield return "Description";
    }

    /// <summary>
    /// Both general-information lists splice these in just before Description.
    /// </summary>
    private IEnumerable<string> DemographicFields()
        => enableCustomerDemographics ? ["EyeColor", "Race", "Height", "Weight", "Sex"] : [];

    /// <summary>
    /// With Active true this yields 7 names; with Active false it yields 8, with InactiveReason
    /// right after Active.
    /// </summary>
    private IEnumerable<string> LienFields()
        => ["LienStatusId", "Active", .. ActiveVehicleProp.Active ? Array.Empty<string>() : ["InactiveReason"],
            "PurchaseMoneyId", "IsHidden", "HaveKey", "HasWriting", "LienPlaced"];

    /// <summary>
    /// The lienholder's own fields show only while the vehicle has a lien.
    /// </summary>
    private IEnumerable<string> LienholderFields()
        => ActiveVehicleProp.HasLien && ActiveVehicleProp.CustomerVehicleLienholder is not null
            ? ["HasLien", "CustomerVehicleLienholder.LienholderName", "CustomerVehicleLienholder.Address", "CustomerVehicleLienholder.Address2",
               "CustomerVehicleLienholder.StateId", "CustomerVehicleLienholder.City", "CustomerVehicleLienholder.Zip"]
            : ["HasLien"];

    /// <summary>
    /// The vehicle and property location groups both use this list, so a change here affects both
    /// forms.
    /// </summary>
    private IEnumerable<string> LocationFields()
        => ["PropertyAddressLink.Address.Address1", "PropertyAddressLink.Address.Address2", "PropertyAddressLink.Address.City",
            "PropertyAddressLink.Address.CountryId", "PropertyAddressLink.Address.StateId", "PropertyAddressLink.Address.Zip"];

    /// <summary>
    /// The vehicle and property photo groups share these two items.
    /// </summary>
    private IEnumerable<string> PhotoFields()
        => ["FileSelect", "FileText"];
}
