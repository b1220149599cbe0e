/*
 * Validates a customer edit form with FluentValidation, registering every rule once in the
 * constructor and running them on each validation call. Which fields are required comes from the
 * required-fields service; the When conditions read those flags through a reference captured at
 * construction. Status and referrer rules await the user, customer and rules services, so the
 * validator has to be run with ValidateAsync. Identity rules split first on customer type, then on
 * NoSsn and IsCanadianIDEnabled; Canadian numbers are checked with the checksum in ValidateSIN.
 */
using FluentValidation;
using FluentValidation.Validators;
using Microsoft.Extensions.Localization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Customer;
using CustomerStatus = Zenlaria.Lms.Api.Enumeration.Customer.CustomerStatus;
using Zenlaria.Lms.Api.Enumeration.Rules;
using Zenlaria.Shared.Api.Models.Customer;
using Zenlaria.Shared.Api.Models.System;
using Zenlaria.Shared.Api.Models.User;


namespace Zenlaria.App.Components.Validation
{
	/// <summary>
	/// Rules are grouped by condition, so a rule is applied only when its flag or customer-type
	/// branch matches the CustomerEdit being checked.
	/// </summary>
	public class CustomerEditValidator : AbstractValidator<CustomerEdit>
	{
		/// <summary>
		/// All services are used only inside rule lambdas, apart from systemRequiredFieldsService,
		/// which is read once here; lang supplies every error message.
		/// </summary>
		public CustomerEditValidator(
			IStringLocalizer<Lang> lang,
			ISystemRequiredFieldsService systemRequiredFieldsService,
			IUserService userService,
			ICustomerService customerService,
			IRulesService rulesService
		)
		{
			// The required-fields object must already be set when the validator is built, because
			// every required-field condition below closes over this single reference.
			var fields = systemRequiredFieldsService.GeneralInformationRequiredFields ??
				throw new ArgumentNullException("GeneralInformationRequiredFields", "GeneralInformationRequiredFields is required for validation. Use SetRequiredFields() method to set the GeneralInformationRequiredFields object, during component initialization.");

			// If form admin sets the Case Number field to be required, adjust validation accordingly.
			When(data => fields.IsCaseNumberRequired, () =>
			{
				RuleFor(data => data.CaseNum)
					.NotNullOrWhitespace()
					.WithMessage(lang["customer_information_case_number_required"]);
			});

			When(data => fields.IsEmailAddressRequired, () =>
			{
				RuleFor(data => data.EmailAddress)
					.NotNullOrWhitespace()
					.WithMessage(lang["customer_information_email_address_required"]);
			});
			// Format is checked only for a non-blank address, so an empty optional email gives no
			// format error and a blank required one reports only the required message above.
			When(data => !string.IsNullOrWhiteSpace(data.EmailAddress), () =>
			{
				RuleFor(data => data.EmailAddress)
					.EmailAddress(EmailValidationMode.AspNetCoreCompatible)
					.WithMessage(lang["customer_information_email_address_format"]);
			});

			// If form admin sets the StatusId field to be required, adjust validation accordingly.
			When(data => fields.IsStatusRequired, () =>
			{
				// For the uint StatusId, NotEmpty fails only on 0, the default value.
				RuleFor(data => data.StatusId)
					.NotEmpty()
					.WithMessage(lang["customer_information_status_required"]);
			});
			// Always registered: choosing the Deceased status passes only if the current user
			// belongs to the group named "cust_status_deceased"; any other status passes without a
			// service call.
			RuleFor(data => data.StatusId)
				.MustAsync(async (statusId, cancellationToken) =>
				{
					var success = true;

					if (statusId == (uint)CustomerStatus.Deceased)
					{
						var user = await userService.GetUser();
						success = user.Groups.Any(group => group.Name == "cust_status_deceased");
					}

					return success;
				})
				.WithMessage(lang["customer_information_status_deceased_no_permission"]);

			// Legal status check: it passes at once if the customer from GetCustomer is already
			// Legal, so keeping the current value never needs permission.
			RuleFor(data => data.StatusId)
				.MustAsync(async (statusId, cancellationToken) =>
				{
					var success = true;

					if (statusId == (uint)CustomerStatus.Legal)
					{
						var customerDetails = await customerService.GetCustomer();

						if (customerDetails.Status == CustomerStatus.Legal)
						{
							return true;
						}

						// The system rule is read for the customer's store; if no value comes
						// back, FirstOrDefault gives null and the ?? makes it false, so the group
						// check below is skipped and the rule passes.
						var isUserHasPermission = (await rulesService.GetRuleValues(new List<Rule>() { Rule.SystemRuleOnlyLegalUserCanChangeLegalStatus }, customerDetails.StoreId, 0, false))
							.Select(rule => (bool?)rule.Value).FirstOrDefault() ?? false;

						// Only when the store rule is true must the user be in the
						// "cust_status_legal" group.
						if (isUserHasPermission)
						{
							var user = await userService.GetUser();
							success = user.Groups.Any(group => group.Name == "cust_status_legal");
						}
					}

					return success;
				})
				.WithMessage(lang["customer_information_status_legal_no_permission"])
				.MustAsync(async (statusId, cancellationToken) =>
				{
					bool success = true;

					if (statusId == (uint)CustomerStatus.Inactive)
					{
						var fullLoanHistories = await customerService.GetFullLoanHistory(true, CancellationToken.None);
						success = !fullLoanHistories.Any(loan => loan.IsOutstanding);
					}

					return success;
				})
				.WithMessage(lang["customer_information_status_not_inactive"]);

			// A non-blank referrer id must resolve to a customer through
			// GetCustomerDetailsByReferrer; a blank one passes without a lookup.
			RuleFor(data => data.ReferrerId)
				.MustAsync(async (referrerId, cancellationToken) =>
				{
					var success = true;

					if (!string.IsNullOrWhiteSpace(referrerId))
					{
						var customerDetails = await customerService.GetCustomerDetailsByReferrer(referrerId);
						success = customerDetails != null;
					}

					return success;
				})
				.WithMessage(lang["customer_information_invalid_referrer_id"]);

			When(data => fields.IsHeardAboutReasonRequired, () =>
			{
				// A HeardAboutId of 0 is treated as no selection, so GreaterThan(0) enforces a
				// choice.
				RuleFor(data => data.HeardAboutId)
					.GreaterThan((uint)0)
					.WithMessage(lang["customer_information_heard_about_reason_required"]);
			});

			// If form admin sets the StoreId field to be required, adjust validation accordingly.
			When(data => fields.IsStoreRequired, () =>
			{
				RuleFor(data => data.StoreId)
					.GreaterThan((uint)0)
					.WithMessage(lang["customer_information_store_required"]);
			});

			// If form admin sets the ReferralId field to be required, adjust validation accordingly.
			When(data => fields.IsReferralIdRequired && data.Id != 0, () =>
			{
				RuleFor(data => data.ReferralId)
					.NotNullOrWhitespace()
					.WithMessage(lang["customer_information_referral_id_required"]);
			});

			// Person fields and identity numbers are checked only for individual customers;
			// business customers get the separate branch below.
			When(data => data.CustomerType == (uint)CustomerType.Individual, () =>
			{
				// If form admin sets the FirstName field to be required, adjust validation accordingly.
				When(data => fields.IsFirstNameRequired, () =>
				{
					RuleFor(data => data.FirstName)
						.NotNullOrWhitespace()
						.WithMessage(lang["customer_information_first_name_required"]);
				});

				// If form admin sets the MiddleName field to be required, adjust validation accordingly.
				When(data => fields.IsMiddleNameRequired, () =>
				{
					RuleFor(data => data.MiddleName)
						.NotNullOrWhitespace()
						.WithMessage(lang["customer_information_middle_name_required"]);
				});

				// If form admin sets the LastName field to be required, adjust validation accordingly.
				When(data => fields.IsLastNameRequired, () =>
				{
					RuleFor(data => data.LastName)
						.NotNullOrWhitespace()
						.WithMessage(lang["customer_information_last_name_required"]);
				});

				// If form admin sets the Suffix field to be required, adjust validation accordingly.
				When(data => fields.IsSuffixRequired, () =>
				{
					RuleFor(data => data.Suffix)
						.NotNullOrWhitespace()
						.WithMessage(lang["customer_information_suffix_required"]);
				});

				// If form admin sets the Birthdate field to be required, adjust validation accordingly.
				When(data => fields.IsBirthDateRequired, () =>
				{
					RuleFor(data => data.BirthDate)
						.NotNull()
						.WithMessage(lang["customer_information_birthdate_required"]);
				});

				// If form admin sets the MaxTtlLoanAmount field to be required, adjust validation accordingly.
				When(data => fields.IsMaxTitleLoanAmountRequired, () =>
				{
					// NotEmpty fails on null or on the value type's default, so a zero amount also
					// counts as missing.
					RuleFor(data => data.MaxTtlLoanAmount)
						.NotEmpty()
						.WithMessage(lang["customer_information_max_title_loan_amount_required"]);
				});

				// If form admin sets the MaxAdvanceLoanAmount field to be required, adjust validation accordingly.
				When(data => fields.IsMaxAdvanceLoanAmountRequired, () =>
				{
					RuleFor(data => data.MaxAdvLoanAmount)
						.NotEmpty()
						.WithMessage(lang["customer_information_max_advance_loan_amount_required"]);
				});

				// SSN Validations
				When(data => !data.NoSsn && !string.IsNullOrWhiteSpace(data.Ssn) && !data.IsCanadianIDEnabled, () =>
				{
					RuleFor(data => data.Ssn)
						.Length(9u)
						.WithResourceMessage(lang, "must_have_9_digits", "SSN/ITIN")
						.OnlyNumbers()
						.WithResourceMessage(lang, "ssn_only_numbers");

					RuleFor(data => data.ConfirmSsn)
						.Equal(data => data.Ssn)
						.WithResourceMessage(lang, "must_match", "SSN/ITIN")
						.Unless(data => string.IsNullOrEmpty(data.Ssn), ApplyConditionTo.CurrentValidator);
				});
				// With Canadian IDs enabled, Ssn holds a SIN and must pass the ValidateSIN
				// checksum; the message names SIN instead of SSN/ITIN.
				When(data => !data.NoSsn && !string.IsNullOrWhiteSpace(data.Ssn) && data.IsCanadianIDEnabled, () =>
				{
					RuleFor(data => data.Ssn)
						.Must((data, Ssn) => ValidateSIN(Ssn))
						.WithResourceMessage(lang, "is_invalid", "SIN");

					RuleFor(data => data.ConfirmSsn)
						.Equal(data => data.Ssn)
						.WithResourceMessage(lang, "must_match", "SIN")
						.Unless(data => string.IsNullOrEmpty(data.Ssn), ApplyConditionTo.CurrentValidator);
				});
				// With NoSsn set, Ssn holds an alternate ID of up to 9 letters or digits, and the
				// label comes from the resource file.
				When(data => data.NoSsn && !string.IsNullOrWhiteSpace(data.Ssn) && !data.IsCanadianIDEnabled, () =>
				{
					RuleFor(data => data.Ssn)
						.MaximumLength(9)
						.WithResourceMessage(lang, "9_digits_or_less", lang["customer_info_alternate_id_number"])
						.OnlyNumbersAndCharacters()
						.WithResourceMessage(lang, "only_numbers_letters_allowed");

					RuleFor(data => data.ConfirmSsn)
						.Equal(data => data.Ssn)
						.WithResourceMessage(lang, "must_match", lang["customer_info_alternate_id_number"])
						.Unless(data => string.IsNullOrEmpty(data.Ssn), ApplyConditionTo.CurrentValidator);
				});
				// For an alternate ID with Canadian IDs enabled, only the confirmation match is
				// enforced, with no length or character rule.
				When(data => data.NoSsn && !string.IsNullOrWhiteSpace(data.Ssn) && data.IsCanadianIDEnabled, () =>
				{
					RuleFor(data => data.ConfirmSsn)
						.Equal(data => data.Ssn)
						.WithResourceMessage(lang, "must_match", lang["customer_info_alternate_id_number"])
						.Unless(data => string.IsNullOrEmpty(data.Ssn), ApplyConditionTo.CurrentValidator);
				});

				// If form admin sets the SSN field to be required, adjust validation accordingly.
				When(data => fields.IsSSNRequired && !data.IsCanadianIDEnabled, () =>
				{
					RuleFor(data => data.Ssn)
						.NotNullOrWhitespace()
						.WithMessage(lang["customer_information_ssn_required"]);
				});
				When(data => fields.IsSSNRequired && data.IsCanadianIDEnabled, () =>
				{
					RuleFor(data => data.Ssn)
						.NotNullOrWhitespace()
						.WithMessage(lang["customer_information_sin_required"]);
				});

				// If form admin sets the Confirm SSN field to be required, adjust validation accordingly.
				When(data => fields.IsConfirmSSNRequired && !data.IsCanadianIDEnabled, () =>
				{
					RuleFor(data => data.ConfirmSsn)
						.NotNullOrWhitespace()
						.WithMessage(lang["customer_information_confirm_ssn_required"]);
				});
				When(data => fields.IsConfirmSSNRequired && data.IsCanadianIDEnabled, () =>
				{
					RuleFor(data => data.ConfirmSsn)
						.NotNullOrWhitespace()
						.WithMessage(lang["customer_information_confirm_sin_required"]);
				});
			});

			// For business customers, FirstName carries the business name, so the same property is
			// validated under a different message.
			When(data => data.CustomerType == (uint)CustomerType.Business, () =>
			{
				// If form admin sets the FirstName field (Business Name) to be required, adjust validation accordingly.
				When(data => fields.IsBusinessNameRequired, () =>
				{
					RuleFor(data => data.FirstName)
						.NotNullOrWhitespace()
						.WithMessage(lang["customer_information_business_name_required"]);
				});
				// If form admin sets the Business EIN field to be required, adjust validation accordingly.
				When(data => fields.IsBusinessEINRequired, () =>
				{
					RuleFor(data => data.Ein)
						.NotNullOrWhitespace()
						.WithMessage(lang["customer_information_business_ein_required"]);
				});
				When(data => fields.IsBusinessDescriptionRequired, () =>
				{
					RuleFor(data => data.BusinessDescription)
						.NotNullOrWhitespace()
						.WithMessage(lang["customer_information_business_description_required"]);
				});
				When(data => fields.IsTypeofBusinessRequired, () =>
				{
					RuleFor(data => data.TypeOfBusiness)
						.NotNullOrWhitespace()
						.WithMessage(lang["customer_information_type_of_business_required"]);
				});
				When(data => fields.IsBusinessCHKPreferredRateRequired, () =>
				{
					RuleFor(data => data.CheckPreferredRate)
						.NotEmpty()
						.WithMessage(lang["customer_information_business_check_preferred_rate_required"]);
				});
				// These EIN format rules apply whether or not EIN is required; FluentValidation's
				// length validators let a null value pass.
				RuleFor(data => data.Ein)
					.OnlyNumbersAndCharacters()
					.WithResourceMessage(lang, "only_numbers_letters_allowed");
				RuleFor(data => data.Ein)
					.MaximumLength(9)
					.WithResourceMessage(lang, "9_digits_or_less", "EIN");

				// The confirmation must equal Ein only when Ein is non-empty, so an empty Ein
				// never fails on its confirmation.
				RuleFor(data => data.ConfirmEin)
					.Equal(data => data.Ein)
					.WithResourceMessage(lang, "must_match", "EIN")
					.Unless(data => string.IsNullOrEmpty(data.Ein), ApplyConditionTo.CurrentValidator);
				When(data => fields.IsDBARequired, () =>
				{
					RuleFor(data => data.Dba)
						.NotNullOrWhitespace()
						.WithMessage(lang["customer_information_dba_required"]);
				});
			});
		}

		/// <summary>
		/// Checks a Canadian SIN with the Luhn checksum: for 123456782 the odd positions 1,3,5,7,2
		/// sum to 18 and the doubled even positions 4,8,12→3,16→7 sum to 22, giving 40, which
		/// divides by 10, so it is valid.
		/// </summary>
		private bool ValidateSIN(string sinNumber)
		{
			string selectedChar;
			int numericConverted;
			List<int> sinList = new List<int>();

			// Verify digits only
			if (sinNumber.Length != 9 || !sinNumber.All(char.IsNumber))
			{
				return false;
			}

			// Validating Luhn Algorithm
			for (int i = 1; i < (sinNumber.Length + 1); i++)
			{
				selectedChar = sinNumber.Substring(i - 1, 1);

				if (i % 2 == 0)
				{
					numericConverted = Convert.ToInt32(selectedChar) * 2;
					if (numericConverted > 9)
					{
						// A doubled digit is at most 18, so it always has two characters here;
						// adding them reduces it to one digit, for example 16 becomes 1 + 6 = 7.
						numericConverted = Convert.ToInt16(numericConverted.ToString().Substring(0, 1)) + Convert.ToInt16(numericConverted.ToString().Substring(1, 1));
					}
					sinList.Add(numericConverted);
				}
				else
				{
					sinList.Add(Convert.ToInt32(selectedChar));
				}
			}
			// The number is valid when the sum of all nine processed digits is a multiple of 10.
			return sinList.Sum() % 10 == 0;
		}
	}
}
