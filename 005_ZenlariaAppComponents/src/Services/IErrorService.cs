/*
 * Declares one awaitable operation that records an exception and gives nothing back.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using Flurl.Http;
using MethodBase = System.Reflection.MethodBase;

namespace Zenlaria.App.Components.Services
{
    public interface IErrorService
    {
        Task LogError(Exception exception);
    }
}
