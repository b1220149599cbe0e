/*
 * Validates a Conductor by requiring a conductor id and type, and by rejecting any id, business
 * and type combination already present in the customer service's conductor list, with messages
 * taken from the Lang resources.
 */
using FluentValidation;
using Microsoft.Extensions.Localization;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.Shared.Api.Models.Customer;

namespace Zenlaria.App.Components.Validation;

public class CustomerConductorValidator : AbstractValidator<Conductor>
{
    public CustomerConductorValidator(IStringLocalizer<Lang> lang, ICustomerService customerService)
    {
        RuleFor(data => data.ConductorId).NotEmpty().WithResourceMessage(lang, "conductor_required");

        // Projecting the three fields into one object lets a single async rule compare them
        // together; each rule runs independently, so an empty id still reaches this lookup.
        RuleFor(data => new { data.ConductorId, data.BusinessId, data.ConductorType }).CustomAsync(
            async (obj, context, cancellation) =>
            {
                if ((await customerService.GetConductors(true)).Any(item => item.ConductorId == obj.ConductorId && item.BusinessId == obj.BusinessId && item.ConductorType == obj.ConductorType))
                {
                    // The duplicate message is added under both ConductorId and ConductorType so
                    // that each of the two fields shows it.
                    context.AddFailure(new FluentValidation.Results.ValidationFailure("ConductorId", lang["conductor_duplicate"]));
                    context.AddFailure(new FluentValidation.Results.ValidationFailure("ConductorType", lang["conductor_duplicate"]));
                }
            }
        );

        RuleFor(data => data.ConductorType).NotEmpty().WithResourceMessage(lang, "conductor_type_required");
    }
}
