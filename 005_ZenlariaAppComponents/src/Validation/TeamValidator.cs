/*
 * Validates a Team: Name must contain non-whitespace text and MemberUserIds must not be empty,
 * each failing with its own localized message.
 */
using FluentValidation;

using Microsoft.Extensions.Localization;

using System.Diagnostics.CodeAnalysis;

using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.Shared.Api.Models.Administration;

namespace Zenlaria.App.Components.Validation
{
	[ExcludeFromCodeCoverage]
	public class TeamValidator : AbstractValidator<Team>
	{
		public TeamValidator(IStringLocalizer<Lang> lang)
		{
			RuleFor(team => team.Name)
				.NotNullOrWhitespace()
				.WithMessage(lang["team_name_validation"]);

			// NotEmpty fails for a null collection or one with zero items.
			RuleFor(team => team.MemberUserIds)
				.NotEmpty()
				.WithMessage(lang["team_members_validation"]);
		}
	}
}
