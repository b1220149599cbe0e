/*
 * Builds, with hand-written RenderTreeBuilder calls, the vehicle make and model inputs and the
 * additional-property-info rows of a vehicle property editor. For make and model, the count of
 * distinct BlackBook values decides between a free-text box and a dropdown. Whether the input is
 * editable depends on BlackBookUseable(), blackBookAllowManualEntry and, for vehicle property
 * types, NoExistingValue on the current value. Every input writes straight back into
 * ActiveVehicleProp, or into one AdditionalPropertyInfo item, through ValueChanged callbacks, and
 * ValueExpression/For point validation at that same property. The two template methods return
 * fragments that differ only in label styling and a trailing element.
 */
using System.Linq.Expressions;
using Autofac;
using Flurl.Util;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Telerik.Blazor;
using Telerik.Blazor.Components;
using Telerik.SvgIcons;
using Zenlaria.App.Components.Helper;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.Lms.Api.Enumeration.Document;
using Zenlaria.Shared.Api.Models.BlackBook;
using Zenlaria.Shared.Api.Models.Customer;
using Zenlaria.Shared.Api.Models.Document;
using Zenlaria.Shared.Api.Models.System;
using Zenlaria.Shared.Api.Models.System.RequiredFields;

using vNext.BlazorComponents.FluentValidation;

namespace Zenlaria.App.Components.Customer.Vehicle;


public partial class CustVehiclePropEditComp : ComponentBase, IValidatorFactory
{
    /// <summary>
    /// Added as a valueless attribute on each hand-built element so the component's scoped CSS
    /// rules, which select on this attribute, also match these elements.
    /// </summary>
    private const string CssScope = "b-0e1rvc9jzr";

    /// <summary>
    /// Static, so one list instance is shared by every component instance; a change to a list shows
    /// up in all of them.
    /// </summary>
    private static List<string> listEngineCylinders = ["Unknown", " 2", " 4", " 6", " 8", " Other"];
    private static List<string> listEngineSize = ["Unknown", "N/A", "200-500cc", "501-700cc", "701-1200cc", ">1200cc"];
    private static List<string> listPurchasedCondition = ["Unknown", "New", "Used"];
    private static List<string> listFuelType = ["Unknown", "Gasoline", "Diesel"];

    private bool isLoading = true;
    private string origCVR = string.Empty;
    private string determineDisabledClass = string.Empty;
    private string blackBookValueField = string.Empty;
    private string blackBookCommercialValueField = string.Empty;
    private bool VehicleYearVisible = true;
    private bool VehicleMakeVisible = true;
    private bool VehicleModelVisible = true;
    private bool VehicleSeriesVisible = true;
    private bool VehicleBodyStyleVisible = true;
    private string selectedCoownerName = string.Empty;
    private string customerInfoIink = string.Empty;
    private bool isValidated = true;
    private string coownerLink = string.Empty;

    /// <summary>
    /// Every field rendered below reads from and assigns into this object, so edits land on it
    /// directly rather than on a copy held by the renderer.
    /// </summary>
    [Parameter]
    public CustomerVehicle ActiveVehicleProp { get; set; } = new CustomerVehicle();
    Dictionary<uint, string> VehicleThumbnailPhotos { get; set; } = [];
    List<PostVehiclePhoto> VehiclePhotoFiles { get; set; } = [];

    private void RenderVehicleMakeField(RenderTreeBuilder builder)
    {
        // Sequence numbers are fixed constants, and the text-box branch (5–10) and dropdown branch
        // (11–17) use distinct ranges so the diff treats a switch between them as a different
        // component rather than patching one into the other.
        builder.OpenElement(0, "label");
        builder.AddAttribute(1, "for", "customer_vehicle_make");
        // Both requirement sources are read null-conditionally, so a missing config object passes
        // null for that flag to GetRequiredFieldClass.
        builder.AddAttribute(2, "class", GetRequiredFieldClass(vehReqFields?.IsMakeRequired, pPropReqFields?.IsMakeRequired) + " k-label k-form-label " + DetermineKDisabled());
        builder.AddAttribute(3, CssScope);
        builder.AddContent(4, Lang["customer_vehicle_make"].Value);
        builder.CloseElement();

        // Null or at most one distinct make gives a text box; two or more give a dropdown of those
        // makes.
        if (blackBookDistinctValues == null || blackBookDistinctValues.Makes.Count <= 1)
        {
            // Worked cases: Makes.Count == 1 makes the middle test false, so the box is always
            // disabled and just shows the value; Makes.Count == 0 with BlackBook usable and manual
            // entry allowed gives an editable box.
            bool enabled = BlackBookUseable() && (blackBookDistinctValues == null || blackBookDistinctValues.Makes.Count == 0) && blackBookAllowManualEntry;
            // Only for vehicle property types does the box additionally require NoExistingValue on
            // the current make; other property types skip this check.
            if (ActiveVehicleProp?.PropType == (uint)PropertyType.Vehicle)
            {
                enabled = enabled && NoExistingValue(ActiveVehicleProp.VehicleMake);
            }

            builder.OpenComponent<TelerikTextBox>(5);
            builder.AddComponentParameter(6, "Id", "customer_vehicle_make");
            builder.AddComponentParameter(7, "Enabled", enabled);
            builder.AddComponentParameter(8, "Value", ActiveVehicleProp.VehicleMake);
            // The callback only stores the new make; nothing here resets the model or reloads
            // BlackBook values.
            builder.AddComponentParameter(9, "ValueChanged", EventCallback.Factory.Create<string>(this, value => { ActiveVehicleProp.VehicleMake = value; }));
            // ValueExpression tells the input which model property it edits, so the edit context
            // can track and validate that field.
            builder.AddComponentParameter(10, "ValueExpression", (Expression<Func<string>>)(() => ActiveVehicleProp.VehicleMake));
            builder.CloseComponent();
        }
        else
        {
            builder.OpenComponent<TelerikDropDownList<string, string>>(11);
            builder.AddComponentParameter(12, "Id", "customer_vehicle_make");
            builder.AddComponentParameter(13, "Data", blackBookDistinctValues.Makes);
            // Unlike the text box, the dropdown's enabled state does not consult NoExistingValue,
            // so an existing make can still be changed here.
            builder.AddComponentParameter(14, "Enabled", BlackBookUseable() && blackBookAllowManualEntry);
            builder.AddComponentParameter(15, "Value", ActiveVehicleProp.VehicleMake);
            builder.AddComponentParameter(16, "ValueChanged", EventCallback.Factory.Create<string>(this, value => { ActiveVehicleProp.VehicleMake = value; }));
            builder.AddComponentParameter(17, "ValueExpression", (Expression<Func<string>>)(() => ActiveVehicleProp.VehicleMake));
            builder.CloseComponent();
        }

        // Rendered after either branch and keyed by the same expression, so messages for
        // VehicleMake appear regardless of which input was shown.
        builder.OpenComponent<TelerikValidationMessage<string>>(18);
        builder.AddComponentParameter(19, "For", (Expression<Func<string>>)(() => ActiveVehicleProp.VehicleMake));
        builder.CloseComponent();
    }

    private void RenderVehicleModelField(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "label");
        builder.AddAttribute(1, "for", "customer_vehicle_model");
        // Same label rules as make, using the model requirement flags from both sources.
        builder.AddAttribute(2, "class", GetRequiredFieldClass(vehReqFields?.IsModelRequired, pPropReqFields?.IsModelRequired) + " k-label k-form-label " + DetermineKDisabled());
        builder.AddAttribute(3, CssScope);
        builder.AddContent(4, Lang["customer_vehicle_model"].Value);
        builder.CloseElement();

        // Same selection as make: null or at most one distinct model gives a text box, more gives
        // a dropdown.
        if (blackBookDistinctValues == null || blackBookDistinctValues.Models.Count <= 1)
        {
            // One distinct model leaves the text box disabled; zero models with BlackBook usable
            // and manual entry allowed leave it editable.
            bool enabled = BlackBookUseable() && (blackBookDistinctValues == null || blackBookDistinctValues.Models.Count == 0) && blackBookAllowManualEntry;
            if (ActiveVehicleProp?.PropType == (uint)PropertyType.Vehicle)
            {
                enabled = enabled && NoExistingValue(ActiveVehicleProp.VehicleModel);
            }

            builder.OpenComponent<TelerikTextBox>(5);
            builder.AddComponentParameter(6, "Id", "customer_vehicle_model");
            builder.AddComponentParameter(7, "Enabled", enabled);
            builder.AddComponentParameter(8, "Value", ActiveVehicleProp.VehicleModel);
            builder.AddComponentParameter(9, "ValueChanged", EventCallback.Factory.Create<string>(this, value => { ActiveVehicleProp.VehicleModel = value; }));
            builder.AddComponentParameter(10, "ValueExpression", (Expression<Func<string>>)(() => ActiveVehicleProp.VehicleModel));
            builder.CloseComponent();
        }
        else
        {
            builder.OpenComponent<TelerikDropDownList<string, string>>(11);
            builder.AddComponentParameter(12, "Id", "customer_vehicle_model");
            builder.AddComponentParameter(13, "Data", blackBookDistinctValues.Models);
            builder.AddComponentParameter(14, "Enabled", BlackBookUseable() && blackBookAllowManualEntry);
            builder.AddComponentParameter(15, "Value", ActiveVehicleProp.VehicleModel);
            builder.AddComponentParameter(16, "ValueChanged", EventCallback.Factory.Create<string>(this, value => { ActiveVehicleProp.VehicleModel = value; }));
            builder.AddComponentParameter(17, "ValueExpression", (Expression<Func<string>>)(() => ActiveVehicleProp.VehicleModel));
            builder.CloseComponent();
        }

        builder.OpenComponent<TelerikValidationMessage<string>>(18);
        builder.AddComponentParameter(19, "For", (Expression<Func<string>>)(() => ActiveVehicleProp.VehicleModel));
        builder.CloseComponent();
    }

    /// <summary>
    /// The context argument is not used; this variant applies DetermineKDisabled() to the labels.
    /// </summary>
    private RenderFragment AdditionalPropertyInfoTemplate(FormGroupRendererTemplateContext context)
    {
        return builder => RenderAdditionalPropertyInfo(builder, true);
    }

    /// <summary>
    /// This variant keeps labels unstyled and adds the extra trailing element per row.
    /// </summary>
    private RenderFragment AdditionalPropertyInfoPlainTemplate(FormGroupRendererTemplateContext context)
    {
        return builder => RenderAdditionalPropertyInfo(builder, false);
    }

    private void RenderAdditionalPropertyInfo(RenderTreeBuilder builder, bool useDisabledClass)
    {
        // One k-form-field block per item; no keys are set, so the diff matches rows by position
        // and reusing the same sequence numbers in each iteration is allowed.
        foreach (CustomerPropertyAdditionalInfo addlInfo in ActiveVehicleProp.AdditionalPropertyInfo)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "k-form-field");
            builder.AddAttribute(2, CssScope);

            builder.OpenElement(3, "label");
            builder.AddAttribute(4, "class", useDisabledClass ? "k-label k-form-label " + DetermineKDisabled() : "k-label k-form-label");
            builder.AddAttribute(5, CssScope);
            builder.AddContent(6, addlInfo.Item);
            builder.CloseElement();

            // Radio choices come from custVehicleAdditionalOptions, showing each option's Type and
            // storing its Id.
            builder.OpenComponent<TelerikRadioGroup<DdlInt, int>>(7);
            builder.AddComponentParameter(8, "Data", (IEnumerable<DdlInt>)custVehicleAdditionalOptions);
            builder.AddComponentParameter(9, "Layout", RadioGroupLayout.Vertical);
            builder.AddComponentParameter(10, "TextField", "Type");
            builder.AddComponentParameter(11, "ValueField", "Id");
            // Both inputs of each row are gated only by allowedToEdit, not by BlackBook state.
            builder.AddComponentParameter(12, "Enabled", allowedToEdit);
            builder.AddComponentParameter(13, "Value", addlInfo.Option);
            // Each foreach iteration gets its own addlInfo variable, so every callback updates the
            // item of its own row.
            builder.AddComponentParameter(14, "ValueChanged", EventCallback.Factory.Create<int>(this, value => { addlInfo.Option = value; }));
            builder.AddComponentParameter(15, "ValueExpression", (Expression<Func<int>>)(() => addlInfo.Option));
            builder.CloseComponent();

            builder.OpenElement(16, "label");
            builder.AddAttribute(17, "class", useDisabledClass ? "k-label k-form-label " + DetermineKDisabled() : "k-label k-form-label");
            builder.AddAttribute(18, CssScope);
            builder.AddContent(19, Lang["customer_vehicle_additional_property_comment"].Value);
            builder.CloseElement();

            builder.OpenComponent<TelerikTextBox>(20);
            builder.AddComponentParameter(21, "Enabled", allowedToEdit);
            builder.AddComponentParameter(22, "Value", addlInfo.Comment);
            builder.AddComponentParameter(23, "ValueChanged", EventCallback.Factory.Create<string>(this, value => { addlInfo.Comment = value; }));
            builder.AddComponentParameter(24, "ValueExpression", (Expression<Func<string>>)(() => addlInfo.Comment));
            builder.CloseComponent();

            // OpenElement emits this as a markup element literally named TelerikFormItem with a
            // Field attribute, not as a component instance.
            if (!useDisabledClass)
            {
                builder.AddContent(25, " ");
                builder.OpenElement(26, "TelerikFormItem");
                builder.AddAttribute(27, "Field", "AdditionalPropertyInfo");
                builder.AddAttribute(28, CssScope);
                builder.CloseElement();
            }

            // Closes the k-form-field div opened at the start of this iteration.
            builder.CloseElement();
        }
    }
}
