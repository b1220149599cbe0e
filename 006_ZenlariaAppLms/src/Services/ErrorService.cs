/*
 * Forwards exceptions to the injected error provider for logging, awaiting that call so a failure
 * inside the provider reaches the caller.
 */
using System.Threading.Tasks;

using Zenlaria.App.Components.Services;
using Zenlaria.App.Lms.Providers;

namespace Zenlaria.App.Lms.Services;

public class ErrorService: IErrorService
{
    private readonly ErrorProvider errorProvider;

    public ErrorService(ErrorProvider errorProvider)
    {
        this.errorProvider = errorProvider;
    }

    public async Task LogError(System.Exception exception)
    {
        await errorProvider.LogError(exception);
    }
}
