using FluentValidation;

using Microsoft.Extensions.Localization;

using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.Shared.Api.Models.Customer;

namespace Zenlaria.App.Components.Validation;

/// <summary>
/// Validation rules for Customer Expenses.
/// </summary>
/// <seealso cref="AbstractValidator{T}" />
public class CustomerExpensesValidator : AbstractValidator<CustomerExpense>
{
	/// <summary>
	/// Initializes a new instance of the <see cref="CustomerExpensesValidator"/> class.
	/// </summary>
	/// <param name="lang">Language Localization service.</param>
	public CustomerExpensesValidator(IStringLocalizer<Lang> lang)
	{
		// Expense amount
		// The amount of expenses must not be negative
		RuleFor(data => data.Amount).GreaterThanOrEqualTo(0m).WithResourceMessage(lang, "generic_amount_must_not_be_negative");

		// Expense Type
		RuleFor(data => data.OptionId).Must(x => x != 0u).WithResourceMessage(lang, "customer_expenses_expense_not_selected");
	}
}
