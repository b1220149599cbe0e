/*
 * Finishes a login handed over from the classic LMS by exchanging the route's guid for a user and
 * token. A blank guid goes straight to /login. Otherwise the handoff is tried up to five times,
 * with a growing pause after each incomplete answer. On a complete answer the session login is
 * finished and the browser does a full load of the return URL or the root. If all five tries fail,
 * the user is sent to /login.
 */
using Telerik.Blazor.Components;
using Microsoft.AspNetCore.Components;
using Zenlaria.App.Lms.Shared;
using System.Threading;
using System.Threading.Tasks;
using Zenlaria.Shared.Api.Models.ResourceFiles;
using Microsoft.Extensions.Localization;
using Zenlaria.App.Components.Services;
using System;
using Zenlaria.Shared.Api.Models.ActivityQueue;
using Zenlaria.App.Components.ActivityQueue;
using Zenlaria.App.Lms.Models;
using Zenlaria.App.Lms.Providers;

namespace Zenlaria.App.Lms.Pages
{
    [Layout(typeof(EmptyLayout))]
    [Route("/h/{HandoffGuid}")]
    public class FromLms : ComponentBase
    {
        [Inject] private ProfileProvider _profileProvider { get; set; }
        [Inject] private NavigationManager _navigtationManager { get; set; }
        [Inject] private Core.SessionContext _sessionContext { get; set; }
        [Inject] private HandoffProvider _handoffProvider { get; set; }
        [Parameter] public string HandoffGuid { get; set; }
        protected override async Task OnInitializedAsync()
        {
            if (string.IsNullOrWhiteSpace(HandoffGuid))
            {
                _navigtationManager.NavigateTo("/login");
            }
            else
            {
                CancellationToken ct = new();
                LmsHandoffResponse handoffResponse;

                // The pauses after failed tries are 300, 600, 900, 1200 and 1500 ms, so a guid
                // that never resolves takes about 4.5 s plus call time before the fallback.
                for (int i = 1; i <= 5; i++)
                {
                    handoffResponse = await _handoffProvider.LmsHandoff(HandoffGuid, ct);

                    // An answer counts as complete only with a handoff, a JWT, a user id and a
                    // non-blank username; anything less is treated as a failed try.
                    if (handoffResponse?.Handoff != null && handoffResponse?.Jwt != null
                        && handoffResponse?.Handoff?.UserId != null
                        && !string.IsNullOrWhiteSpace(handoffResponse?.Handoff?.Username))
                    {
                        await _sessionContext.CompleteLogin(handoffResponse.Handoff.UserId,
                            handoffResponse.Handoff.Username,
                            handoffResponse.Jwt);

                        if (!string.IsNullOrWhiteSpace(handoffResponse.Handoff.ReturnUrl))
                        {
                            // Removes the sign-out suffix from the return URL; for example,
                            // "/loans/?signout=1" becomes "/loans".
                            var startUpPage = handoffResponse.Handoff.ReturnUrl.Replace("/?signout=1", string.Empty);
                            // Passing true forces a full browser load, so the app starts again
                            // with the login that was just completed.
                            _navigtationManager.NavigateTo(startUpPage, true);
                        }
                        else
                        {
                            _navigtationManager.NavigateTo("/", true);
                        }

                        // Returning here skips the /login redirect that follows the loop.
                        return;
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(300 * i);
                    }
                }

                _navigtationManager.NavigateTo("/login");
            }
        }
    }
}
