/*
 * Validates a bank-detail edit model with FluentValidation, using required-field flags taken from
 * a service at construction. Each field's rule is wrapped in a When condition. Flag-only fields
 * are checked only when flagged required. Optional fields such as routing number, phone, dates and
 * amounts are also checked whenever a value was entered. Confirmation fields are compared with
 * their originals when the model asks for double entry. Error text comes from the localizer by
 * resource key.
 */
using FluentValidation;
using Microsoft.Extensions.Localization;
using System;
using Zenlaria.App.Components.Models;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;

namespace Zenlaria.App.Components.Validation
{
    public class CustomerBankDetailValidator : AbstractValidator<CustomerBankEdit>
    {
        public CustomerBankDetailValidator(IStringLocalizer<Lang> lang, ISystemRequiredFieldsService systemRequiredFieldsService)
        {
            // The flags object is captured once, and the When predicates below read its flags each
            // time the validator runs. A null flags object stops construction with
            // ArgumentNullException, so the caller must set the required fields before creating
            // this validator.
            var fields = systemRequiredFieldsService.BankAccountRequiredFields ?? throw new ArgumentNullException("BankAccountRequiredFields", "BankAccountRequiredFields is required for validation. Use SetRequiredFields() method to set the BankAccountRequiredFields object, during component initialization.");
            // Stop makes each rule chain end at its first failure, so a property reports one
            // message. For example, a blank routing number gives only the required message, not
            // the invalid one as well.
            RuleLevelCascadeMode = CascadeMode.Stop;

            // This predicate ignores the model and depends only on the configured flag; the Name
            // rule is registered either way but runs only while the flag is true.
            When(x => fields.IsBankNameRequired, () =>
            {
                RuleFor(data => data.Name)
               .NotNullOrWhitespace()
               .WithMessage(lang["customer_bank_name_required"]);
            });
            When(x => fields.IsTypeRequired, () =>
            {
                var messageIfNullValue= lang["customer_bank_type_required"];
                // Both checks share one message, so a null TypeId and a TypeId of 0 look the same
                // to the user.
                RuleFor(data => data.TypeId)
               .NotNull().WithMessage(messageIfNullValue)
               .GreaterThan(0U).WithMessage(messageIfNullValue);
            });
            // A routing number is checked when it is non-blank even if it is not required. An
            // optional field left empty passes, but a partly typed value such as eight digits
            // still fails with the invalid message.
            When(x => !string.IsNullOrWhiteSpace(x.RoutingNum) || fields.IsRoutingNumberRequired, () =>
            {
                RuleFor(data => data.RoutingNum)
                  .NotNullOrWhitespace()
                  .WithMessage(lang["customer_bank_routing_number_required"])
                  .Must(data => data.HasOnlyNumbers() && data.HasExactLength(9))
                  .WithMessage(lang["customer_bank_routing_number_invalid"]);
            });
            // The confirmation is compared only when a routing number was entered and one of the
            // two double-entry options is on. The comparison uses string ==, which is ordinal and
            // exact, so a trailing space or different case does not match.
            When(x => !string.IsNullOrWhiteSpace(x.RoutingNum) && (x.ForceDoubleBlindEntryOfRoutingAndAccount || x.EnableBankRoutingandAccountNumberConfirmation), () =>
            {
                RuleFor(data => data.RoutingNumberConfirmation)
                  .Must((bank, confirmationNumber) => confirmationNumber == bank.RoutingNum)
                  .WithMessage(lang["customer_bank_routingnumber_doesnotmatch"]);
            });
            // Unlike the routing number, the account number is checked only when the flag requires
            // it. An entered account number on a form where it is optional is not checked for
            // digits.
            When(x => fields.IsAccountNumberRequired, () =>
            {
                RuleFor(data => data.AccountNum)
              .NotNullOrWhitespace()
              .WithMessage(lang["customer_bank_account_number_required"])
              .OnlyNumbers()
              .WithMessage(lang["customer_bank_account_number_invalid"]);
            });
            When(x => !string.IsNullOrWhiteSpace(x.AccountNum) && (x.ForceDoubleBlindEntryOfRoutingAndAccount || x.EnableBankRoutingandAccountNumberConfirmation), () =>
              {
                  RuleFor(data => data.AccountNumberConfirmation)
                  .Must((bank, accountNumberConfirmation) => accountNumberConfirmation == bank.AccountNum)
                  .WithMessage(lang["customer_bank_accountnumber_doesnotmatch"]);
              });
            When(x => !string.IsNullOrWhiteSpace(x.Phone) || fields.IsBankPhoneRequired, () =>
            {
                RuleFor(data => data.Phone)
                     .NotNullOrWhitespace()
                     .WithResourceMessage(lang, "customer_bank_phone_required")
                     .Must(x => x.HasMinimumLength(10) && x.HasOnlyCharactersFromList("0123456789-() +"))
                     .WithResourceMessage(lang, "customer_bank_phone_invalid");
            });
            When(x => x.PrevStmtDate.HasValue || fields.IsLastStatementRequired, () =>
            {
                RuleFor(data => data.PrevStmtDate)
              .NotNull()
              .WithResourceMessage(lang, "customer_bank_statement_date_required")
              .LessThanOrEqualTo(DateTime.Now.Date)
              .WithMessage(lang["customer_bank_statement_date_invalid"]);
            });
            When(x => x.AccountOpenDate.HasValue || fields.IsAccountOpenDateRequired, () =>
            {
                RuleFor(data => data.AccountOpenDate)
              .NotNull()
              .WithResourceMessage(lang, "customer_bank_account_open_date_required")
              .LessThanOrEqualTo(DateTime.Now.Date)
              .WithResourceMessage(lang, "customer_bank_account_open_date_invalid");
            });
            When(x => fields.IsStatusRequired, () =>
            {
                RuleFor(data => data.Status)
             .NotNull()
             .WithResourceMessage(lang, "customer_bank_status_required");
            });
            When(x => fields.IsDirectDepositRequired, () =>
            {
            });
            When(x => fields.IsBankAddressRequired, () =>
            {
                RuleFor(data => data.Address1)
                .NotNullOrWhitespace()
                .WithResourceMessage(lang, "customer_bank_address_required");
            });
            When(x => fields.IsBankAddress2Required, () =>
            {
                RuleFor(data => data.Address2)
                    .NotNullOrWhitespace()
                    .WithResourceMessage(lang, "customer_bank_suite_required");
            });
            When(x => fields.IsBankCityRequired, () =>
            {
                RuleFor(data => data.City)
                .NotNullOrWhitespace()
                .WithResourceMessage(lang, "customer_bank_city_required");
            });
            When(x => fields.IsBankStateRequired, () =>
            {
                // StateId is unsigned, so 0 is the only value this rejects and stands for no
                // selection.
                RuleFor(data => data.StateId)
                .GreaterThan(0U)
                .WithResourceMessage(lang, "customer_bank_state_required");
            });
            When(x => fields.IsBankZipCodeRequired, () =>
            {
                RuleFor(data => data.Zip)
                .NotNullOrWhitespace()
                .WithResourceMessage(lang, "customer_bank_zip_required");
            });
            When(x => x.BeginBalanceAmt.HasValue || fields.IsBeginningBalanceAmountRequired, () =>
            {
                RuleFor(data => data.BeginBalanceAmt)
                .NotNull()
                .WithResourceMessage(lang, "customer_bank_beginning_balance_required")
                .GreaterThanOrEqualTo(0M).WithResourceMessage(lang, "customer_bank_beginning_balance_invalid");
            });
            When(x => x.EndBalanceAmt.HasValue || fields.IsEndingBalanceAmountRequired, () =>
            {
                // Only presence is checked here. Unlike the other amounts, a negative ending
                // balance passes.
                RuleFor(data => data.EndBalanceAmt)
                .NotNull()
                .WithResourceMessage(lang, "customer_bank_ending_balance_required");
            });
            When(x => x.CreditAmt.HasValue || fields.IsDepositsOrCreditsAmountRequired, () =>
            {
                RuleFor(data => data.CreditAmt)
                .NotNull()
                .WithResourceMessage(lang, "customer_bank_deposits_required")
                .GreaterThanOrEqualTo(0M)
                .WithResourceMessage(lang, "customer_bank_deposits_invalid");
            });
            When(x => x.DebitAmt.HasValue || fields.IsWithdrawalsOrDebitsAmountRequired, () =>
            {
                RuleFor(data => data.DebitAmt)
                .NotNull()
                .WithResourceMessage(lang, "customer_bank_withdrawals_required")
                .GreaterThanOrEqualTo(0M)
                .WithResourceMessage(lang, "customer_bank_withdrawals_invalid");
            });
            When(x => fields.IsCountryRequired, () =>
            {
                RuleFor(data => data.CountryId)
                .GreaterThan(0U)
                .WithResourceMessage(lang, "customer_bank_country_required");
            });
            // The condition includes a negative count, so a negative NumNSFs is rejected whether
            // or not the flag is set. When the flag is set, zero and positive counts pass as well.
            When(x => x.NumNSFs < 0 || fields.IsNumberOfNSFsRequired, () =>
            {
                RuleFor(data => data.NumNSFs)
                .GreaterThanOrEqualTo(0).WithResourceMessage(lang, "customer_bank_number_of_nsf_invalid");
            });
            When(x => fields.IsBankVerifiedRequired, () =>
            {
                // BankVerificationOption is compared against 0U, so 0 fails with the
                // verification-method-required message.
                RuleFor(data => data.BankVerificationOption)
               .GreaterThan(0U).WithResourceMessage(lang, "customer_bank_verification_method_required");
            });

        }
    }
}
