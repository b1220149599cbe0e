/*
 * Runs a two-step phone check through the verify provider. BeginVerification starts it and turns
 * the provider response into a result that tells the caller whether to show an error, ask for a
 * PIN, or skip confirmation. Confirm then submits the PIN. Both methods record a tracker event
 * with the phone number and the raw response before deciding anything, so every outcome is
 * tracked.
 */
using System;
using System.Threading.Tasks;

using Zenlaria.App.Components.Instrumentation;
using Zenlaria.App.Components.Services;
using Zenlaria.App.Lms.Models;
using Zenlaria.App.Lms.Providers;
using Zenlaria.Lms.Api.Enumeration.Sbt;
using Zenlaria.Shared.Api.Models;

namespace Zenlaria.App.Lms.Services;

public class PhoneVerificationService: IPhoneVerificationService
{
    private readonly PhoneVerifyProvider phoneVerifyProvider;
    private readonly ITracker tracker;

    public PhoneVerificationService(PhoneVerifyProvider phoneVerifyProvider, ITracker tracker)
    {
        // Both dependencies are required, so a null argument fails at construction rather than at
        // the first call.
        this.phoneVerifyProvider = phoneVerifyProvider ?? throw new ArgumentNullException(nameof(phoneVerifyProvider));
        this.tracker = tracker ?? throw new ArgumentNullException(nameof(tracker));
    }

    public async Task<BeginVerificationResult> BeginVerification(string phoneNumber)
    {
        var response = await this.phoneVerifyProvider.BeginVerification(new PhoneVerifyRequest
        {
            PhoneNumber = phoneNumber,
            Type = MessageTriggerCategory.NotSpecified
        });

        var data = new
        {
            phoneNumber,
            response
        };
        await this.tracker.RecordEvent(nameof(BeginVerification), data);

        // There are four outcomes. Success with the message SKIP means no PIN is needed, and any
        // other success needs a PIN. Failure with a nonzero ErrorCode is an error carrying the
        // provider message, while failure with ErrorCode 0 still asks for a PIN.
        if (response.Result)
        {
            // The message is upper-cased and trimmed, so " skip " becomes "SKIP" and matches.
            if (response.Message.ToUpper().Trim() == "SKIP")
            {
                return new BeginVerificationResult
                {
                    HasError = false,
                    ErrorMessage = string.Empty,
                    NeedsConfirmation = false
                };
            }

            return new BeginVerificationResult
            {
                HasError = false,
                ErrorMessage = string.Empty,
                NeedsConfirmation = true
            };
        }

        if (response.ErrorCode != 0)
        {
            return new BeginVerificationResult
            {
                HasError = true,
                ErrorMessage = response.Message,
                NeedsConfirmation = false
            };
        }

        return new BeginVerificationResult
        {
            HasError = false,
            ErrorMessage = string.Empty,
            NeedsConfirmation = true
        };
    }

    public async Task<bool> Confirm(string phoneNumber, string pin)
    {
        var response =  await this.phoneVerifyProvider.ConfirmVerification(new PhoneConfirmationRequest
        {
            PhoneNumber = phoneNumber,
            Type = MessageTriggerCategory.NotSpecified,
            GroupType = SbtGroupType.Personal,
            Pin = pin
        });

        var data = new
        {
            phoneNumber,
            response
        };
        await this.tracker.RecordEvent(nameof(PhoneVerifyProvider.ConfirmVerification), data);

        // The confirmation outcome is just the provider's Result flag.
        if (response.Result) { return true; }
        return false;
    }
}
