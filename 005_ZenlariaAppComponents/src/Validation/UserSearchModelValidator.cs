/*
 * Validates a user search, requiring first name, last name and id number to contain non-whitespace
 * text and a birth date to be present. Each rule reports its own localized message.
 */
using FluentValidation;

using Microsoft.Extensions.Localization;

using System.Diagnostics.CodeAnalysis;

using Zenlaria.App.Components.Models;
using Zenlaria.App.Components.ResourceFiles;

namespace Zenlaria.App.Components.Validation
{
	[ExcludeFromCodeCoverage]
	public class UserSearchModelValidator : AbstractValidator<UserSearchModel>
	{
		public UserSearchModelValidator(IStringLocalizer<Lang> lang)
		{
			RuleFor(data => data.FirstName)
				.NotNullOrWhitespace()
				.WithMessage(lang["firstname_required"]);

			RuleFor(data => data.LastName)
				.NotNullOrWhitespace()
				.WithMessage(lang["lastname_required"]);

			// Only presence is checked here; no date range is enforced.
			RuleFor(data => data.BirthDate)
				.NotNull()
				.WithMessage(lang["birthdate_required"]);

			RuleFor(data => data.IdNumber)
				.NotNullOrWhitespace()
				.WithMessage(lang["id_number_required"]);
		}
	}
}
