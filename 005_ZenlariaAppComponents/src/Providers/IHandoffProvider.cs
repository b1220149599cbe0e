/*
 * Declares two asynchronous handoff calls: one reads a handoff back by its token, the other
 * prepares one for a referrer authority and a relative target page.
 */
using System.Threading.Tasks;
using Zenlaria.App.Components.Models;
using Zenlaria.Shared.Api.Models;

namespace Zenlaria.App.Components.Providers
{
    public interface IHandoffProvider
    {
        Task<HandoffModel> GetHandoff(string token, CancellationToken cancellation);
        Task<PreparedHandoffRequest> CreateHandOff(string expectedReferrerAuthority, string targetRelativePage);
    }
}
