/*
 * Builds the customer general-information edit form by hand with RenderTreeBuilder.
 * BuildRenderTree always renders a TelerikNotification. Once loading is done it adds a TelerikForm
 * whose slots come from BuildFormItems and BuildFormButtons, followed by the confirmation prompts.
 * Rows are assembled by AddTextBox and AddDropDown, which call AddLabel and AddValidationMessage
 * inside a region so each helper's sequence numbers restart at zero. The rows shown depend on the
 * customer type, on whether the SSN may be edited, and on the military status rule, and every
 * value callback writes straight into Customer.
 */
using System.Linq.Expressions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Telerik.Blazor;
using Telerik.Blazor.Components;
using vNext.BlazorComponents.FluentValidation;
using Zenlaria.App.Components.Services;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Shared.Api.Models.Customer;
using Zenlaria.Shared.Api.Models.Store;
using Zenlaria.Shared.Api.Models.System;

namespace Zenlaria.App.Components.Customer.General_Information;

/// <summary>
/// The edit form of the general information, built by hand in BuildRenderTree like its siblings
/// (CustInfoDetailsComp, CustInfoLegalEditComp). Each row is a label, an input bound to Customer
/// and its validation message; the form submits through HandleSubmit.
/// </summary>
public partial class CustInfoEditComp
{
    [Inject]
    private IUserService UserService { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TelerikNotification>(0);
        // The template inserts model.Text as markup, so any HTML in a notification's text is
        // rendered rather than shown literally.
        builder.AddComponentParameter(1, "Template", (RenderFragment<NotificationModel>)(model => text => text.AddMarkupContent(0, model.Text)));
        // The reference is captured before the early return below, so Notification is available
        // even while the form is still loading.
        builder.AddComponentReferenceCapture(2, reference => Notification = (TelerikNotification)reference);
        builder.CloseComponent();

        // Nothing but the notification shows until every list and the required fields are loaded.
        if (!display || EditContext == null)
        {
            return;
        }

        builder.OpenComponent<TelerikForm>(3);
        builder.AddComponentParameter(4, "EditContext", EditContext);
        builder.AddComponentParameter(5, "Class", "form cust-info-edit");
        // The EditContext argument is discarded; HandleSubmit works from the component's own
        // fields.
        builder.AddComponentParameter(6, "OnSubmit", EventCallback.Factory.Create<EditContext>(this, _ => HandleSubmit()));
        // FluentValidationValidator attaches Validator to the form's EditContext, which is where
        // the per-row validation messages get their errors.
        builder.AddComponentParameter(7, "FormValidation", (RenderFragment)(validation =>
        {
            validation.OpenComponent<FluentValidationValidator>(0);
            validation.AddComponentParameter(1, "Validator", Validator);
            validation.CloseComponent();
        }));
        // The form items and buttons are method groups converted to RenderFragment, so they are
        // rebuilt on every render of the form.
        builder.AddComponentParameter(8, "FormItems", (RenderFragment)BuildFormItems);
        builder.AddComponentParameter(9, "FormButtons", (RenderFragment)BuildFormButtons);
        // Stored in telerikForm for the class's other members to use.
        builder.AddComponentReferenceCapture(10, reference => telerikForm = (TelerikForm)reference);
        builder.CloseComponent();

        // The prompts sit in their own region after the form, so their sequence numbers cannot
        // collide with the form's.
        builder.OpenRegion(11);
        BuildPrompts(builder);
        builder.CloseRegion();
    }

    /// <summary>
    /// Each row takes its own sequence from 0 to 18. Business rows (3–7) and person rows (8–14) use
    /// different numbers, so switching the type replaces those rows rather than patching one into
    /// the other.
    /// </summary>
    private void BuildFormItems(RenderTreeBuilder builder)
    {
        // The status list is locked while the military status holds it, and for users the legal
        // status rule keeps out (customerStatusEnabled).
        AddDropDown(builder, 0, "status", Lang["customer_info_status"], Statuses, "Name", "Id", Customer.StatusId,
            StatusChanged, () => Customer.StatusId, requiredFields?.IsStatusRequired, customerStatusEnabled && !militaryStatusReadOnly, militaryStatusTitle);

        // The new type is stored before ChangeCustType runs, and the next render swaps the name
        // rows. Passing null for the required flag means this field is never marked required.
        AddDropDown(builder, 1, "customer_type", Lang["customer_info_customer_type"], CustomerTypes, "Name", "Type", CustType,
            value => { CustType = value; ChangeCustType(); return Task.CompletedTask; }, () => CustType, null);

        // requiredFields can be null before it loads; the ?. then hands null to
        // GetRequiredFieldClass as isRequired.
        AddTextBox(builder, 2, "case_number", Lang["customer_info_case_number"], Customer.CaseNum, value => Customer.CaseNum = value, () => Customer.CaseNum, requiredFields?.IsCaseNumberRequired);

        if (CustType == CustomerType.Business)
        {
            // A business name is stored in Customer.LastName, the same property as the person's
            // last name, so a value typed under one type shows up under the other.
            AddTextBox(builder, 3, "business_name", Lang["customer_info_business_name"], Customer.LastName, value => Customer.LastName = value, () => Customer.LastName, requiredFields?.IsBusinessNameRequired);
            AddTextBox(builder, 4, "dba", Lang["customer_info_dba"], Customer.Dba, value => Customer.Dba = value, () => Customer.Dba, requiredFields?.IsDBARequired);
            AddTextBox(builder, 5, "business_description", Lang["customer_info_business_description"], Customer.BusinessDescription, value => Customer.BusinessDescription = value, () => Customer.BusinessDescription, requiredFields?.IsBusinessDescriptionRequired);
            AddTextBox(builder, 6, "ein", Lang["customer_info_ein"], Customer.Ein, value => Customer.Ein = value, () => Customer.Ein, requiredFields?.IsBusinessEINRequired);
            // The confirmation box uses the EIN's required flag, so both are required together.
            AddTextBox(builder, 7, "confirm_ein", Lang["generic_confirm"] + " " + Lang["customer_info_ein"], Customer.ConfirmEin, value => Customer.ConfirmEin = value, () => Customer.ConfirmEin, requiredFields?.IsBusinessEINRequired);
        }
        else
        {
            AddTextBox(builder, 8, "first_name", Lang["customer_info_first_name"], Customer.FirstName, value => Customer.FirstName = value, () => Customer.FirstName, requiredFields?.IsFirstNameRequired);
            AddTextBox(builder, 9, "middle_name", Lang["customer_info_middle_name"], Customer.MiddleName, value => Customer.MiddleName = value, () => Customer.MiddleName, requiredFields?.IsMiddleNameRequired);
            AddTextBox(builder, 10, "last_name", Lang["customer_info_last_name"], Customer.LastName, value => Customer.LastName = value, () => Customer.LastName, requiredFields?.IsLastNameRequired);
            AddDropDown(builder, 11, "suffix", Lang["customer_info_suffix"], Suffixes, "Suffix", "Suffix", Customer.Suffix,
                value => { Customer.Suffix = value; return Task.CompletedTask; }, () => Customer.Suffix, requiredFields?.IsSuffixRequired);
            // BuildSsnRows opens its own region at 12 and numbers its frames from zero inside it.
            BuildSsnRows(builder, 12);

            builder.OpenRegion(13);
            AddLabel(builder, 0, "birth_date", Lang["customer_info_birth_date"], requiredFields?.IsBirthDateRequired);
            // Built inline rather than through a helper because it binds DateTime?. It uses
            // offsets 1–6 inside region 13, after the label at 0.
            builder.OpenComponent<TelerikDatePicker<DateTime?>>(1);
            builder.AddComponentParameter(2, "Id", "birth_date");
            builder.AddComponentParameter(3, "Value", Customer.BirthDate);
            builder.AddComponentParameter(4, "ValueChanged", EventCallback.Factory.Create<DateTime?>(this, value => Customer.BirthDate = value));
            builder.AddComponentParameter(5, "ValueExpression", (Expression<Func<DateTime?>>)(() => Customer.BirthDate));
            builder.CloseComponent();
            AddValidationMessage(builder, 6, () => Customer.BirthDate);
            builder.CloseRegion();

            // Shows MaritalStatusType as text and stores MaritalStatusId as the value. There is no
            // required flag.
            AddDropDown(builder, 14, "marital_status", Lang["customer_info_marital_status"], MaritalStatuses, "MaritalStatusType", "MaritalStatusId", Customer.MaritalStatus,
                value => { Customer.MaritalStatus = value; return Task.CompletedTask; }, () => Customer.MaritalStatus, null);
        }

        // Language, e-mail and store rows appear for both customer types.
        AddDropDown(builder, 15, "language", Lang["customer_info_contract_language"], Languages, "Language", "Id", Customer.Language,
            value => { Customer.Language = value; return Task.CompletedTask; }, () => Customer.Language, null);
        AddTextBox(builder, 16, "email", Lang["customer_info_email_address"], Customer.EmailAddress, value => Customer.EmailAddress = value, () => Customer.EmailAddress, requiredFields?.IsEmailAddressRequired);
        AddDropDown(builder, 17, "store", Lang["customer_info_store"], Stores, "StoreName", "Id", Customer.StoreId,
            value => { Customer.StoreId = value; return Task.CompletedTask; }, () => Customer.StoreId, requiredFields?.IsStoreRequired);

        // The row exists only when the rule is on. Even then the box can be shown but disabled
        // through isMilitaryCheckEnabled, with militaryCheckTitle written after it as plain text.
        if (isMilitaryStatusRuleEnabled)
        {
            builder.OpenRegion(18);
            AddLabel(builder, 0, "military", Lang["customer_info_military"], null);
            builder.OpenComponent<TelerikCheckBox<bool?>>(1);
            builder.AddComponentParameter(2, "Id", "military");
            builder.AddComponentParameter(3, "Enabled", isMilitaryCheckEnabled);
            builder.AddComponentParameter(4, "Value", Customer.IsMilitary);
            // IsMilitary is stored before OnMilitaryStatusChanged runs, so the handler sees the
            // new value.
            builder.AddComponentParameter(5, "ValueChanged", EventCallback.Factory.Create<bool?>(this, value => { Customer.IsMilitary = value; OnMilitaryStatusChanged(); }));
            builder.AddComponentParameter(6, "ValueExpression", (Expression<Func<bool?>>)(() => Customer.IsMilitary));
            builder.CloseComponent();
            builder.AddContent(7, militaryCheckTitle);
            builder.CloseRegion();
        }
    }

    /// <summary>
    /// A new customer, or a user allowed to edit it, types the number twice (or ticks no number);
    /// others see it masked, unmasked on demand when they may see it in full.
    /// </summary>
    private void BuildSsnRows(RenderTreeBuilder builder, int sequence)
    {
        builder.OpenRegion(sequence);
        // The edit path uses numbers 0–11 and the read-only path 12–22, so toggling between them
        // never reuses a frame number for a different element.
        if (newCustomer || CanEditSsn)
        {
            // Only this setter also sets ssnChanged; typing in the confirmation box or ticking the
            // box below does not.
            AddTextBox(builder, 0, "ssn", Lang["customer_info_ssn"], Customer.Ssn, value => { Customer.Ssn = value; ssnChanged = true; }, () => Customer.Ssn, requiredFields?.IsSSNRequired);
            AddTextBox(builder, 1, "confirm_ssn", Lang["generic_confirm"] + " " + Lang["customer_info_ssn"], Customer.ConfirmSsn, value => Customer.ConfirmSsn = value, () => Customer.ConfirmSsn, requiredFields?.IsConfirmSSNRequired);

            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "k-form-field");
            builder.OpenComponent<TelerikCheckBox<bool>>(4);
            builder.AddComponentParameter(5, "Id", "no_ssn");
            builder.AddComponentParameter(6, "Value", Customer.NoSsn);
            builder.AddComponentParameter(7, "ValueChanged", EventCallback.Factory.Create<bool>(this, value => Customer.NoSsn = value));
            builder.AddComponentParameter(8, "ValueExpression", (Expression<Func<bool>>)(() => Customer.NoSsn));
            builder.CloseComponent();
            // The label's for attribute points at the check box's Id, so clicking the text toggles
            // NoSsn.
            builder.OpenElement(9, "label");
            builder.AddAttribute(10, "for", "no_ssn");
            builder.AddContent(11, Lang["generic_na"] + " " + Lang["customer_info_ssn"]);
            builder.CloseElement();
            builder.CloseElement();
        }
        else
        {
            builder.OpenElement(12, "div");
            builder.AddAttribute(13, "class", "k-form-field");
            AddLabel(builder, 14, "ssn", Lang["customer_info_ssn"], null);
            builder.OpenElement(15, "span");
            builder.AddAttribute(16, "id", "ssn");
            // The button below only flips ssnUnmasked; the text itself always comes from
            // DisplaySsn.
            builder.AddContent(17, DisplaySsn);
            builder.CloseElement();
            // Without AllowUnmasking no toggle is offered at all, and the user sees only
            // DisplaySsn.
            if (AllowUnmasking)
            {
                builder.OpenComponent<TelerikButton>(18);
                builder.AddComponentParameter(19, "ButtonType", ButtonType.Button);
                builder.AddComponentParameter(20, "FillMode", "flat");
                // An EventCallback created with this re-renders the component after the handler,
                // so the button text and DisplaySsn refresh on each click.
                builder.AddComponentParameter(21, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ssnUnmasked = !ssnUnmasked));
                // Chooses the hide_nin or show_nin resource and formats it with the localized SSN
                // label as its argument.
                builder.AddComponentParameter(22, "ChildContent", (RenderFragment)(content => content.AddContent(0, Lang[ssnUnmasked ? "hide_nin" : "show_nin", Lang["customer_info_ssn"]].Value)));
                builder.CloseComponent();
            }
            builder.CloseElement();
        }
        builder.CloseRegion();
    }

    private void BuildFormButtons(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TelerikButton>(0);
        builder.AddComponentParameter(1, "ButtonType", ButtonType.Submit);
        builder.AddComponentParameter(2, "Id", "cust-info-save");
        builder.AddComponentParameter(3, "Class", "btn btn-action btn-primary");
        // Disabled while saving is set, which stops the button from being clicked again until the
        // flag clears.
        builder.AddComponentParameter(4, "Enabled", !saving);
        builder.AddComponentParameter(5, "ChildContent", (RenderFragment)(content => content.AddContent(0, Lang["generic_save_label"].Value)));
        builder.CloseComponent();
    }

    /// <summary>
    /// What the submit asks back: the matching customers of a duplicate number, the e-mail address
    /// that failed the deliverability check, a status that needs confirming, and the military
    /// confirmation.
    /// </summary>
    private void BuildPrompts(RenderTreeBuilder builder)
    {
        // The list needs both the flag and a loaded list. Each entry links to that customer
        // through LoadCustomerPage, shown as "LastName, FirstName (StoreName)".
        if (isDuplicate && duplicates != null)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "cust-info-duplicates text-danger");
            builder.AddContent(2, Lang["customer_info_ssn"] + ":");
            foreach (var duplicate in duplicates)
            {
                builder.OpenElement(3, "div");
                builder.OpenElement(4, "a");
                // The href keeps the browser from navigating; the actual action is the onclick
                // callback.
                builder.AddAttribute(5, "href", "javascript:void(0)");
                // foreach creates a fresh variable per iteration, so each lambda opens its own
                // duplicate's page rather than the last one's.
                builder.AddAttribute(6, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => LoadCustomerPage(duplicate.Id)));
                builder.AddContent(7, $"{duplicate.LastName}, {duplicate.FirstName} ({duplicate.StoreName})");
                builder.CloseElement();
                builder.CloseElement();
            }
            builder.CloseElement();
        }

        // Shown while EmailValidationResult holds a result, asking the user to confirm the typed
        // address.
        if (EmailValidationResult != null)
        {
            AddConfirmation(builder, 10, "email-confirm", Lang["customer_info_email_address"] + ": " + Customer.EmailAddress + "?",
                OnEmailVerificationConfirmation, () => { OnEmailVerificationCancel(); return Task.CompletedTask; });
        }

        if (confirmStatus)
        {
            // The question text is looked up from confirmDialogTextToken, so one prompt serves
            // whichever status change set that token.
            AddConfirmation(builder, 11, "status-confirm", Lang[confirmDialogTextToken], ConfirmStatusChange, () => { CancelStatusChange(); return Task.CompletedTask; });
        }

        if (militaryPopupVisible)
        {
            // Confirm passes false and Cancel passes true to ToggleMilitaryStatusDialog.
            AddConfirmation(builder, 12, "military-confirm", Lang["customer_info_military_or_dependent"],
                () => { ToggleMilitaryStatusDialog(false); return Task.CompletedTask; }, () => { ToggleMilitaryStatusDialog(true); return Task.CompletedTask; });
        }
    }

    /// <summary>
    /// Renders the text, then a Confirm and a Cancel button. ButtonType.Button keeps both from
    /// acting as form submits; each runs only its own callback.
    /// </summary>
    private void AddConfirmation(RenderTreeBuilder builder, int sequence, string id, string text, Func<Task> onConfirm, Func<Task> onCancel)
    {
        builder.OpenRegion(sequence);
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "id", id);
        builder.AddAttribute(2, "class", "cust-info-confirm");
        builder.OpenElement(3, "p");
        builder.AddContent(4, text);
        builder.CloseElement();
        builder.OpenComponent<TelerikButton>(5);
        builder.AddComponentParameter(6, "ButtonType", ButtonType.Button);
        builder.AddComponentParameter(7, "Class", "btn btn-action btn-primary");
        builder.AddComponentParameter(8, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, onConfirm));
        builder.AddComponentParameter(9, "ChildContent", (RenderFragment)(content => content.AddContent(0, Lang["generic_confirm"].Value)));
        builder.CloseComponent();
        builder.OpenComponent<TelerikButton>(10);
        builder.AddComponentParameter(11, "ButtonType", ButtonType.Button);
        builder.AddComponentParameter(12, "Class", "btn btn-action btn-danger");
        builder.AddComponentParameter(13, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, onCancel));
        builder.AddComponentParameter(14, "ChildContent", (RenderFragment)(content => content.AddContent(0, Lang["generic_cancel_label"].Value)));
        builder.CloseComponent();
        builder.CloseElement();
        builder.CloseRegion();
    }

    /// <summary>
    /// Uses four sequence numbers, from sequence to sequence + 3. Callers leave room for them, for
    /// example AddTextBox passes 2 and continues at 6.
    /// </summary>
    private void AddLabel(RenderTreeBuilder builder, int sequence, string id, string text, bool? isRequired)
    {
        builder.OpenElement(sequence, "label");
        builder.AddAttribute(sequence + 1, "for", id);
        // The class ends with whatever GetRequiredFieldClass returns for isRequired, including
        // when isRequired is null.
        builder.AddAttribute(sequence + 2, "class", "k-label k-form-label " + GetRequiredFieldClass(isRequired));
        builder.AddContent(sequence + 3, text);
        builder.CloseElement();
    }

    /// <summary>
    /// Uses sequence and sequence + 1.
    /// </summary>
    private void AddValidationMessage<T>(RenderTreeBuilder builder, int sequence, Expression<Func<T>> field)
    {
        builder.OpenComponent<TelerikValidationMessage<T>>(sequence);
        builder.AddComponentParameter(sequence + 1, "For", field);
        builder.CloseComponent();
    }

    /// <summary>
    /// Frames inside the region: div 0–1, label 2–5, text box 6–10, validation message 11–12.
    /// </summary>
    private void AddTextBox(RenderTreeBuilder builder, int sequence, string id, string label, string value, Action<string> setValue, Expression<Func<string>> field, bool? isRequired)
    {
        builder.OpenRegion(sequence);
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "k-form-field");
        AddLabel(builder, 2, id, label, isRequired);
        builder.OpenComponent<TelerikTextBox>(6);
        builder.AddComponentParameter(7, "Id", id);
        builder.AddComponentParameter(8, "Value", value);
        builder.AddComponentParameter(9, "ValueChanged", EventCallback.Factory.Create<string>(this, setValue));
        // ValueExpression must name the same property that setValue writes, so the EditContext
        // field and the validation message point at the right member.
        builder.AddComponentParameter(10, "ValueExpression", field);
        builder.CloseComponent();
        AddValidationMessage(builder, 11, field);
        builder.CloseElement();
        builder.CloseRegion();
    }

    /// <summary>
    /// Same layout as AddTextBox, but with a title attribute at 2, so the label starts at 3 and the
    /// drop-down at 7.
    /// </summary>
    private void AddDropDown<TItem, TValue>(RenderTreeBuilder builder, int sequence, string id, string label, IEnumerable<TItem>? data,
        string textField, string valueField, TValue value, Func<TValue, Task> valueChanged, Expression<Func<TValue>> field,
        bool? isRequired, bool enabled = true, string? title = null)
    {
        builder.OpenRegion(sequence);
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "k-form-field");
        // A null title adds no title attribute at all.
        builder.AddAttribute(2, "title", title);
        AddLabel(builder, 3, id, label, isRequired);
        builder.OpenComponent<TelerikDropDownList<TItem, TValue>>(7);
        builder.AddComponentParameter(8, "Id", id);
        // A null list is passed as an empty sequence, so the drop-down still renders, just with no
        // options.
        builder.AddComponentParameter(9, "Data", data ?? Enumerable.Empty<TItem>());
        builder.AddComponentParameter(10, "TextField", textField);
        builder.AddComponentParameter(11, "ValueField", valueField);
        builder.AddComponentParameter(12, "Enabled", enabled);
        builder.AddComponentParameter(13, "Value", value);
        builder.AddComponentParameter(14, "ValueChanged", EventCallback.Factory.Create<TValue>(this, valueChanged));
        builder.AddComponentParameter(15, "ValueExpression", field);
        builder.CloseComponent();
        AddValidationMessage(builder, 16, field);
        builder.CloseElement();
        builder.CloseRegion();
    }
}
