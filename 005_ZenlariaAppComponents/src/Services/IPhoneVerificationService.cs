/*
 * Declares a two-step phone check: BeginVerification starts it for a number and returns a result
 * object, then Confirm takes a number and pin and returns a bool.
 */
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using Flurl;
using Flurl.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Zenlaria.Shared.Api.Models;
using MethodBase = System.Reflection.MethodBase;

namespace Zenlaria.App.Components.Services
{
    public interface IPhoneVerificationService
    {
        Task<BeginVerificationResult> BeginVerification(string phoneNumber);
        Task<bool> Confirm(string phoneNumber, string pin);
    }
}
