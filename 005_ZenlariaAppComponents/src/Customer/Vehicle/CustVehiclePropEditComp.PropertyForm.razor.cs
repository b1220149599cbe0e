/*
 * Renders the body of the property edit form in code, turning the Telerik form's items and groups
 * into an ordered tab-content layout. RenderPropertyFormItems indexes the template context's items
 * by field and its groups by id, then picks one of two group sequences depending on whether the
 * active property is a vehicle. Each group is emitted through AddFormGroup with a template
 * fragment that draws its fields. The additional-property and links fragments are built here,
 * while the other group templates, ActiveVehicleProp, the editing and permission flags and the
 * localizer come from the rest of the partial class.
 */
#region NameSpace
using System;
using System.Linq;
using System.Linq.Expressions;
using Zenlaria.App.Components.Helper;



using Telerik.Blazor.Components;
using Telerik.DataSource;
using Telerik.DataSource.Extensions;

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow;
using vNext.BlazorComponents.FluentValidation;
using FluentValidation;
using Microsoft.Extensions.Localization;
using Telerik.SvgIcons;
using Serilog;
using Zenlaria.Shared.Api.Models.Customer;
using System.ComponentModel.DataAnnotations;
using Telerik.Blazor;
#endregion

namespace Zenlaria.App.Components.Customer.Vehicle
{
    public partial class CustVehiclePropEditComp : ComponentBase, vNext.BlazorComponents.FluentValidation.IValidatorFactory
    {
        #region Form Layout

        /// <summary>
        /// Literal whitespace text nodes placed between rendered groups and between a label and its
        /// input; they only change the text between elements in the output markup.
        /// </summary>
        private const string GroupSpacing = "\r\n\r\n                        ";
        private const string FieldSpacing = "\r\n                                            ";

        /// <summary>
        /// Serves as the form's items template and draws every group explicitly instead of letting
        /// the form lay out its items. Sequence numbers are fixed literals per call site so
        /// Blazor's diff can match frames between renders. The literals leave gaps because
        /// AddFormGroup consumes sequence, sequence+1 and sequence+2.
        /// </summary>
        private void RenderPropertyFormItems(FormItemsTemplateContext formContext, RenderTreeBuilder builder)
        {
            // ToDictionary throws if two items share a Field or two groups share an Id, and the
            // later indexer lookups throw KeyNotFoundException if a named item or group was not
            // declared on the form.
            var formItems = formContext.Items.OfType<IFormItem>().ToDictionary(item => item.Field, item => item);
            var formGroups = formContext.Items.OfType<IFormGroup>().ToDictionary(formGroup => formGroup.Id, formGroup => formGroup);

            // Writes the item and group counts, and each group's key and value, to standard output
            // on every render.
            Console.WriteLine($"{nameof(formItems)} count={formItems.Count}");
            Console.WriteLine($"{nameof(formGroups)} count={formGroups.Count}");
            foreach (var entry in formGroups)
            {
                Console.WriteLine($"key={entry.Key} value={entry.Value}");
            }

            // The property-type selector is rendered as a lone form item outside any group, only
            // when not editing and allowTitleLoanSecurePersonal is true.
            if (!isEditing && allowTitleLoanSecurePersonal)
            {
                builder.OpenComponent<TelerikFormItemRenderer>(1640);
                builder.AddComponentParameter(1641, "Item", formItems["PropType"]);
                builder.CloseComponent();
            }

            // A null ActiveVehicleProp makes the left side null, which never equals the vehicle
            // value, so it falls to the general-property layout; inside this branch
            // ActiveVehicleProp is therefore non-null.
            if (ActiveVehicleProp?.PropType == (uint)PropertyType.Vehicle)
            {
                // The wrapper div gets the tab-content class plus a valueless attribute named by
                // CssScope; every group below is a child of it.
                builder.OpenElement(1642, "div");
                builder.AddAttribute(1643, "class", "tab-content");
                builder.AddAttribute(1644, CssScope);

                // Vehicle layout emits groups in a fixed order, with GroupSpacing between most of
                // them; each group template receives the indexed form items and renders its own
                // fields.
                AddFormGroup(builder, 1645, formGroups["GeneralInformation"], VehicleGeneralInformationTemplate(formItems));
                builder.AddMarkupContent(1746, GroupSpacing);
                AddFormGroup(builder, 1747, formGroups["Lien"], VehicleLienTemplate(formItems));

                // The additional-property group is added only when the list exists; an empty list
                // still yields the group with no fields. Neither this group nor the tag/title
                // group after it gets GroupSpacing before it.
                if (ActiveVehicleProp.AdditionalPropertyInfo != null)
                {
                    // The vehicle layout passes showDisabledState true, so labels get the
                    // DetermineKDisabled class, and no trailing item element.
                    AddFormGroup(builder, 1771, formGroups["AdditionalProperty"], AdditionalPropertyTemplate(1774, true, false));
                }

                AddFormGroup(builder, 1802, formGroups["TagTitle"], VehicleTagTitleTemplate(formItems));
                builder.AddMarkupContent(1822, GroupSpacing);
                AddFormGroup(builder, 1823, formGroups["Cvr"], VehicleCvrTemplate(formItems));
                builder.AddMarkupContent(1840, GroupSpacing);
                AddFormGroup(builder, 1841, formGroups["Lienholder"], VehicleLienholderTemplate(formItems));
                builder.AddMarkupContent(1863, GroupSpacing);
                AddFormGroup(builder, 1864, formGroups["Location"], VehicleLocationTemplate(formItems));
                builder.AddMarkupContent(1887, GroupSpacing);
                AddFormGroup(builder, 1888, formGroups["Insurance"], VehicleInsuranceTemplate(formItems));
                builder.AddMarkupContent(1917, GroupSpacing);
                AddFormGroup(builder, 1918, formGroups["Photos"], VehiclePhotosTemplate(formItems));
                builder.AddMarkupContent(1931, GroupSpacing);
                AddFormGroup(builder, 1932, formGroups["Links"], LinksTemplate(1935));
                builder.AddMarkupContent(1941, GroupSpacing);
                AddFormGroup(builder, 1942, formGroups["CustomFields"], VehicleCustomFieldsTemplate(formItems));

                builder.CloseElement();
            }
            else
            {
                // The non-vehicle layout is also used when ActiveVehicleProp is null; it has fewer
                // groups, and Location appears only when both the address link and its address are
                // present.
                builder.OpenElement(1947, "div");
                builder.AddAttribute(1948, "class", "tab-content");
                builder.AddAttribute(1949, CssScope);

                AddFormGroup(builder, 1950, formGroups["GeneralInformation"], PropertyGeneralInformationTemplate(formItems));

                if (ActiveVehicleProp?.PropertyAddressLink != null && ActiveVehicleProp.PropertyAddressLink.Address != null)
                {
                    AddFormGroup(builder, 2010, formGroups["Location"], PropertyLocationTemplate(formItems));
                }

                if (ActiveVehicleProp?.AdditionalPropertyInfo != null)
                {
                    // Flags are the reverse of the vehicle case: plain label classes, and a
                    // trailing element carrying Field=AdditionalPropertyInfo after each entry.
                    AddFormGroup(builder, 2033, formGroups["AdditionalProperty"], AdditionalPropertyTemplate(2036, false, true));
                }

                AddFormGroup(builder, 2068, formGroups["Lien"], PropertyLienTemplate(formItems));
                builder.AddMarkupContent(2080, GroupSpacing);
                AddFormGroup(builder, 2081, formGroups["Photos"], PropertyPhotosTemplate(formItems));
                builder.AddMarkupContent(2094, GroupSpacing);
                AddFormGroup(builder, 2095, formGroups["Links"], LinksTemplate(2098));
                builder.AddMarkupContent(2104, GroupSpacing);
                AddFormGroup(builder, 2105, formGroups["CustomFields"], PropertyCustomFieldsTemplate(formItems));

                builder.CloseElement();
            }
        }

        /// <summary>
        /// Emits one TelerikFormGroupRenderer with its group and custom template, using three
        /// consecutive sequence numbers, so callers must leave at least that gap before their next
        /// literal. AddAttribute on an open component frame sets the Template parameter the same
        /// way AddComponentParameter does.
        /// </summary>
        private static void AddFormGroup(RenderTreeBuilder builder, int sequence, IFormGroup group, RenderFragment<FormGroupRendererTemplateContext> template)
        {
            builder.OpenComponent<TelerikFormGroupRenderer>(sequence);
            builder.AddComponentParameter(sequence + 1, "Group", group);
            builder.AddAttribute(sequence + 2, "Template", template);
            builder.CloseComponent();
        }

        /// <summary>
        /// Builds one field block per AdditionalPropertyInfo entry: a label with the entry's Item
        /// text, a horizontal radio group over custVehicleAdditionalOptions bound to Option, a
        /// localized comment label and a text box bound to Comment. Every iteration reuses sequence
        /// through sequence+31, which Blazor allows inside loops. The fragment reads
        /// ActiveVehicleProp when it renders, not when it is created, so the list must still be
        /// non-null at render time.
        /// </summary>
        private RenderFragment<FormGroupRendererTemplateContext> AdditionalPropertyTemplate(int sequence, bool showDisabledState, bool appendFormItemTag)
        {
            return context => builder =>
            {
                foreach (var addlInfo in ActiveVehicleProp.AdditionalPropertyInfo)
                {
                    // Computed per entry; with showDisabledState the label also gets whatever
                    // class DetermineKDisabled returns.
                    string labelClass = showDisabledState
                        ? "k-label k-form-label " + DetermineKDisabled()
                        : "k-label k-form-label";

                    builder.OpenElement(sequence, "div");
                    builder.AddAttribute(sequence + 1, "class", "k-form-field");
                    builder.AddAttribute(sequence + 2, CssScope);

                    builder.OpenElement(sequence + 3, "label");
                    builder.AddAttribute(sequence + 4, "class", labelClass);
                    builder.AddAttribute(sequence + 5, CssScope);
                    builder.AddContent(sequence + 6, addlInfo.Item);
                    builder.CloseElement();
                    builder.AddMarkupContent(sequence + 7, FieldSpacing);

                    builder.OpenComponent<TelerikRadioGroup<DdlInt, int>>(sequence + 8);
                    builder.AddComponentParameter(sequence + 9, "Data", custVehicleAdditionalOptions);
                    builder.AddComponentParameter(sequence + 10, "Layout", RadioGroupLayout.Horizontal);
                    builder.AddComponentParameter(sequence + 11, "TextField", "Type");
                    builder.AddComponentParameter(sequence + 12, "ValueField", "Id");
                    // Both inputs are enabled or disabled together by allowedToEdit, independent
                    // of showDisabledState, which only styles the labels.
                    builder.AddComponentParameter(sequence + 13, "Enabled", allowedToEdit);
                    builder.AddComponentParameter(sequence + 14, "Value", addlInfo.Option);
                    // The callback writes the chosen Id straight into the entry, and passing this
                    // as receiver makes the component re-render after the change. ValueExpression
                    // captures the same entry so the form can identify the field.
                    builder.AddComponentParameter(sequence + 15, "ValueChanged", EventCallback.Factory.Create<int>(this, value => { addlInfo.Option = value; }));
                    builder.AddComponentParameter(sequence + 16, "ValueExpression", (Expression<Func<int>>)(() => addlInfo.Option));
                    builder.CloseComponent();
                    builder.AddMarkupContent(sequence + 17, FieldSpacing);

                    builder.OpenElement(sequence + 18, "label");
                    builder.AddAttribute(sequence + 19, "class", labelClass);
                    builder.AddAttribute(sequence + 20, CssScope);
                    builder.AddContent(sequence + 21, Lang["customer_vehicle_additional_property_comment"]);
                    builder.CloseElement();
                    builder.AddMarkupContent(sequence + 22, FieldSpacing);

                    builder.OpenComponent<TelerikTextBox>(sequence + 23);
                    builder.AddComponentParameter(sequence + 24, "Enabled", allowedToEdit);
                    builder.AddComponentParameter(sequence + 25, "Value", addlInfo.Comment);
                    // The comment text box follows the same pattern: the typed string is stored
                    // directly on the entry, with no trimming or checks here.
                    builder.AddComponentParameter(sequence + 26, "ValueChanged", EventCallback.Factory.Create<string>(this, value => { addlInfo.Comment = value; }));
                    builder.AddComponentParameter(sequence + 27, "ValueExpression", (Expression<Func<string>>)(() => addlInfo.Comment));
                    builder.CloseComponent();

                    // When requested, appends a space and a plain element named TelerikFormItem
                    // with a Field attribute; it is opened with OpenElement, so it is written out
                    // as markup rather than created as a component.
                    if (appendFormItemTag)
                    {
                        builder.AddContent(sequence + 28, " ");
                        builder.OpenElement(sequence + 29, "TelerikFormItem");
                        builder.AddAttribute(sequence + 30, "Field", "AdditionalPropertyInfo");
                        builder.AddAttribute(sequence + 31, CssScope);
                        builder.CloseElement();
                    }

                    // Closes the per-entry k-form-field div opened at the start of the loop body,
                    // so each entry's label, inputs and optional trailing element stay grouped.
                    builder.CloseElement();
                }
            };
        }

        /// <summary>
        /// Static fragment of six fixed external link buttons that open in a new tab. It ignores
        /// the group context and uses sequence through sequence+5, so each layout passes its own
        /// base number. The last four links carry an extra top margin.
        /// </summary>
        private static RenderFragment<FormGroupRendererTemplateContext> LinksTemplate(int sequence)
        {
            return context => builder =>
            {
                builder.AddMarkupContent(sequence, "<a class=\"k-button k-button-solid k-rounded-md k-button-solid-base\" href=\"http://www.kbb.com/used-cars/\" target=\"_blank\" b-0e1rvc9jzr>Kelly Blue Book</a>\r\n                                ");
                builder.AddMarkupContent(sequence + 1, "<a class=\"k-button k-button-solid k-rounded-md k-button-solid-base\" href=\"https://www.revenue.alabama.gov/forms/power-of-attorney/\" target=\"_blank\" b-0e1rvc9jzr>AL Blank Power of Attorney</a>\r\n                                ");
                builder.AddMarkupContent(sequence + 2, "<a class=\"k-button k-button-solid k-rounded-md k-button-solid-base\" href=\"https://dor.georgia.gov/document/document/mv-1-dor-motor-vehicle-titletag-application-revised-10-30-2018/download\" target=\"_blank\" b-0e1rvc9jzr>Georgia MV-1 Form</a>\r\n                                ");
                builder.AddMarkupContent(sequence + 3, "<a class=\"k-button k-button-solid k-rounded-md k-button-solid-base\" href=\"https://www.formalu.com/forms/835/application-for-certificate-of-title-to-record-or-transfer-to-lien\" target=\"_blank\" style=\"margin-top:1rem;\" b-0e1rvc9jzr>Alabama MVT 20-1 Form</a>\r\n                                ");
                builder.AddMarkupContent(sequence + 4, "<a class=\"k-button k-button-solid k-rounded-md k-button-solid-base\" href=\"https://sos-prod.tnsosgovfiles.com/s3fs-public/document/SS-4258.pdf\" target=\"_blank\" style=\"margin-top:1rem;\" b-0e1rvc9jzr>Tennessee MV SS-4258 Form</a>\r\n                                ");
                builder.AddMarkupContent(sequence + 5, "<a class=\"k-button k-button-solid k-rounded-md k-button-solid-base\" href=\"https://www.tn.gov/content/dam/tn/revenue/documents/forms/titlereg/f1315201Fill-in.pdf\" target=\"_blank\" style=\"margin-top:1rem;\" b-0e1rvc9jzr>Tennessee Noting of Lien</a>");
            };
        }

        #endregion
    }
}
