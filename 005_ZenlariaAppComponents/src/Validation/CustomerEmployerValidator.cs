/*
 * Validates an employer record against required-field flags and date, phone and pay rules,
 * building localized messages once in the constructor. The flags object is read from the
 * required-fields service when the validator is constructed, so that service must already hold it.
 * Each rule sits inside a When block, so a rule runs only when its flag is on or, for optional
 * fields, when the field has a value. One rule calls the customer service asynchronously, so the
 * validator has to be run through FluentValidation's asynchronous path.
 */
using FluentValidation;
using Microsoft.Extensions.Localization;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.Shared.Api.Models.Customer;

namespace Zenlaria.App.Components.Validation;

/// <summary>
/// Validation rules for Employers.
/// </summary>
/// <seealso cref="FluentValidation.AbstractValidator{T}" />
public class CustomerEmployerValidator : AbstractValidator<EmployerDetail>
{
	/// <summary>
	/// Initializes a new instance of the <see cref="CustomerEmployerValidator" /> class.
	/// </summary>
	/// <param name="lang">Localization service.</param>
	/// <param name="systemRequiredFieldsService">System required fields service.</param>
	/// <param name="customerService">Customer Service.</param>
	public CustomerEmployerValidator(IStringLocalizer<Lang> lang, ISystemRequiredFieldsService systemRequiredFieldsService, ICustomerService customerService)
	{
		// Construction fails with ArgumentNullException if the service has no employment flags
		// yet, so the flags must be set before this validator is created.
		var fields = systemRequiredFieldsService.EmploymentInformationRequiredFields ?? throw new ArgumentNullException("EmploymentInformationRequiredFields", "EmploymentInformationRequiredFields is required for validation. Use SetRequiredFields() method to set the EmploymentInformationRequiredFields object, during component initialization.");

		// Within each rule chain, the first failing check stops the rest, so a null date reports
		// only the "required" message and not also the "invalid" one.
		RuleLevelCascadeMode = CascadeMode.Stop;

		// Zero means no pay frequency was chosen, so a required frequency must be 1 or more.
		When(x => fields.IsPayFrequencyRequired, () => RuleFor(data => data.PayFrequencyId).GreaterThan(0u).WithMessage((string)lang["customer_employer_pay_frequency_required"]));

		When(x => fields.IsProofOfIncomeRequired, () => RuleFor(data => data.ProofOfIncome).GreaterThan(0u).WithMessage((string)lang["customer_employer_proof_of_income_required"]));

		// An optional end date is still checked once entered: with the flag off, null is skipped,
		// but a date after today fails the second check, which uses the local clock.
		When(x => x.DateEmployedEnd != null || fields.IsIncomeEndDateRequired, () => RuleFor(data => data.DateEmployedEnd).NotNull().WithMessage((string)lang["customer_employer_date_employment_end_required"]).LessThanOrEqualTo(DateOnly.FromDateTime(DateTime.Now)).WithMessage((string)lang["customer_employer_date_employment_end_invalid"]));

		When(x => x.DateEmployed != null || fields.IsIncomeStartDateRequired, () => RuleFor(data => data.DateEmployed).NotNull().WithMessage((string)lang["customer_employer_date_employment_start_required"]).LessThanOrEqualTo(DateOnly.FromDateTime(DateTime.Now)).WithMessage((string)lang["customer_employer_date_employment_start_invalid"]));

		// The end date must be strictly later, so equal start and end dates fail.
		When(x => x.DateEmployed != null && x.DateEmployedEnd != null, () => RuleFor(x => x.DateEmployedEnd).GreaterThan(x => x.DateEmployed).WithMessage((string)lang["customer_employer_end_date_greater_than_start_date"]));

		When(x => x.PrevPayDate != null || fields.IsLastPayDateRequired, () => RuleFor(data => data.PrevPayDate).NotNull().WithMessage((string)lang["customer_employer_last_pay_date_required"]).LessThanOrEqualTo(DateOnly.FromDateTime(DateTime.Now)).WithMessage((string)lang["customer_employer_last_pay_date_invalid"]));

		// Unlike the end date, the last pay date may fall on the start date itself.
		When(x => x.PrevPayDate != null && x.DateEmployed != null, () => RuleFor(data => data.PrevPayDate).GreaterThanOrEqualTo(x => x.DateEmployed).WithMessage((string)lang["customer_employer_last_pay_greater_then_start"]));

		// This call only runs for a last pay date that is present and not in the future, with a
		// frequency chosen, so the service is not called with input the simpler rules already
		// reject.
		When(x => x.PrevPayDate != null && x.PrevPayDate <= DateOnly.FromDateTime(DateTime.Now) && x.PayFrequencyId != 0, () => RuleFor(data => data.PayFrequencyId).MustAsync(async (model, prevPayDate, cancellationToken) =>
		{
			try
			{
				// The cast cannot fail because the When condition has already ruled out a null
				// date.
				return await customerService.GetDateMatchesPayFrequency(model.PayFrequencyId, (DateOnly)model.PrevPayDate, default);
			}
			catch (Exception ex)
			{
				// The exception is written to the console and rethrown, so a service failure ends
				// validation with an exception instead of a validation message.
				Console.WriteLine(ex);
				throw;
			}
		}).WithMessage((string)lang["customer_employer_last_pay_not_matching_pay_frequency"]));

		When(x => fields.IsAddressRequired, () => RuleFor(data => data.Addr1).NotNullOrWhitespace().WithMessage((string)lang["customer_employer_address_required"]));

		When(x => fields.IsCityRequired, () => RuleFor(data => data.City).NotNullOrWhitespace().WithMessage((string)lang["customer_employer_city_required"]));

		When(x => fields.IsStateRequired, () => RuleFor(data => data.StateId).GreaterThan(0u).WithMessage((string)lang["customer_employer_state_required"]));

		When(x => fields.IsZipOrPostalCodeRequired, () => RuleFor(data => data.Zip).NotNullOrWhitespace().WithMessage((string)lang["customer_employer_zip_required"]));

		// A phone number is checked whenever one is typed, even when it is not required, and must
		// then pass both the length and the allowed-character checks.
		When(x => !string.IsNullOrWhiteSpace(x.Phone) || fields.IsPhoneRequired, () => RuleFor(data => data.Phone).NotNullOrWhitespace().WithMessage((string)lang["customer_employer_phone_required"]).Must(x => x.HasMinimumLength(10) && x.HasOnlyCharactersFromList("0123456789-() +")).WithMessage((string)lang["customer_employer_phone_invalid"]));

		When(x => fields.IsDepartmentRequired, () => RuleFor(data => data.Department).NotNullOrWhitespace().WithMessage((string)lang["customer_employer_department_required"]));

		// Zero is accepted, and a negative amount fails with the same "required" message as a
		// missing one.
		When(x => x.PayAmount != null || fields.IsPayAmountRequired, () => RuleFor(data => data.PayAmount).NotNull().WithMessage((string)lang["customer_employer_pay_amount_required"]).GreaterThanOrEqualTo(0m).WithMessage((string)lang["customer_employer_pay_amount_required"]));

		When(x => fields.IsSupervisorRequired, () => RuleFor(data => data.Supervisor).NotNullOrWhitespace().WithMessage((string)lang["customer_employer_supervisor_required"]));

		When(x => fields.IsJobTitleRequired, () => RuleFor(data => data.JobTitle).NotNullOrWhitespace().WithMessage((string)lang["customer_employer_job_title_required"]));

		When(x => fields.IsOccupationRequired, () => RuleFor(data => data.Occupation).NotNullOrWhitespace().WithMessage((string)lang["customer_employer_occupation_required"]));

		When(x => fields.IsEmployerNameRequired, () => RuleFor(data => data.Name).NotNullOrWhitespace().WithMessage((string)lang["customer_employer_name_required"]));

		// Only a record marked inactive is checked, and it fails if it is also primary; a null or
		// true IsActive skips the check.
		When(x => x.IsActive != null, () => RuleFor(data => data.IsPrimary).Equal(false).When(data => data.IsActive == false).WithMessage((string)lang["customer_employer_inactive_primary_error"]));
	}
}
