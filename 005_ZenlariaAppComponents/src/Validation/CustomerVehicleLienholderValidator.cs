/*
 * A FluentValidation validator for CustomerVehicleLienholder whose constructor takes a localizer
 * and a required-fields service and registers no rules, so every instance it checks passes.
 */
using FluentValidation;

using Microsoft.Extensions.Localization;

using System.Diagnostics.CodeAnalysis;

using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.Shared.Api.Models.Customer;

namespace Zenlaria.App.Components.Validation
{
	[ExcludeFromCodeCoverage]
	public class CustomerVehicleLienholderValidator : AbstractValidator<CustomerVehicleLienholder>
	{
		public CustomerVehicleLienholderValidator(IStringLocalizer<Lang> lang, ISystemRequiredFieldsService systemRequiredFieldsService)
		{
		}
	}
}
