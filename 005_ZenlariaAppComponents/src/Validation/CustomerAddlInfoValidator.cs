/*
 * Checks a customer's additional-information answer against required-field settings read from the
 * injected service once, when the validator is built. The constructor fails at once if those
 * settings are missing. Otherwise, conditional rules demand free text for the "other" option and a
 * chosen option when the information type is required.
 */
using System;
using FluentValidation;
using Microsoft.Extensions.Localization;
using Zenlaria.App.Components.Services;
using Zenlaria.Shared.Api.Models.System.RequiredFields;

namespace Zenlaria.App.Components.Validation
{
    public class CustomerAddlInfoValidator : AbstractValidator<Zenlaria.Shared.Api.Models.Customer.AddlInfoDetail>
    {
        public CustomerAddlInfoValidator(IStringLocalizer<Zenlaria.App.Components.ResourceFiles.Lang> lang, ISystemRequiredFieldsService systemRequiredFieldsService ) 
        {
            // The settings object must be set on the service before this validator is constructed;
            // later changes to which object the service holds are not seen, because this local
            // keeps the one read here.
            var fields = systemRequiredFieldsService.AdditionalInformationRequiredFields
                ?? throw new ArgumentNullException( "AdditionalInformationRequiredFields", "AdditionalInformationRequiredFields is required for validation. Use SetRequiredFields() method to set the AdditionalInformationRequiredFields object, during component initialization." );
       
            // Only option 3 triggers the free-text check, and only while comments are required.
            // Any other option passes regardless of OtherReason.
            When( data => data.Option == 3u && fields.IsCommentRequired, () =>
            {
                RuleFor( data => data.OtherReason ).NotNullOrWhitespace().WithMessage( lang["cust_addl_info_answer_required"] );
            } );

            // No answer (null) or option 0 counts as no answer. Both rules report the same message,
            // and they read the settings captured at construction time.
            When( data => fields.IsInformationTypeRequired, () =>
            {
                RuleFor( data => data.Option ).NotNull().WithMessage( lang["cust_addl_info_answer_required"] ).GreaterThan( 0u ).WithMessage( lang["cust_addl_info_answer_required"] );
            } );
        }
    }
}
