/*
 * Checks the hand-off sign-in end to end: the classic sign-in page on the API host started by
 * AppHost gives a guid, and rendering FromLms with that guid must navigate exactly once, to "/",
 * with the session authenticated.
 */
using Bunit;
using Bunit.TestDoubles;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using Zenlaria.App.Lms.Core;
using Zenlaria.App.Lms.Pages;

namespace Zenlaria.App.Tests;

public class SignInTests(AppHost host) : IClassFixture<AppHost>
{
    [Fact]
    public async Task HandOffFromTheClassicSignInSignsTheUserInAndOpensTheHomePage()
    {
        var guid = await host.SignInOnClassicPage("admin", "zenlaria");
        // The context is created without a user, so browser storage holds no token and only the
        // hand-off guid can sign the session in.
        await using var context = await host.CreateContext();
        var navigation = (BunitNavigationManager)context.Services.GetRequiredService<NavigationManager>();

        var page = context.Render<FromLms>(p => p.Add(c => c.HandoffGuid, guid));

        page.WaitForAssertion(() => Assert.NotEmpty(navigation.History), TimeSpan.FromSeconds(10));
        Assert.Equal("/", Assert.Single(navigation.History).Uri);
        Assert.True(context.Services.GetRequiredService<SessionContext>().IsAuthenticated);
    }
}
