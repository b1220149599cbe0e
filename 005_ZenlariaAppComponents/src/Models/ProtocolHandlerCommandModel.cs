/*
 * Carries one protocol handler command: a session id, a command string, company, user and customer
 * ids, further ids, a device, a signature and a module.
 */
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.App.Components.Models;

/// <summary>
/// The attribute only excludes this class from code coverage results; it does not change runtime
/// behavior.
/// </summary>
[ExcludeFromCodeCoverage]
public class ProtocolHandlerCommandModel
{
    /// <summary>
    /// Property names are lower-case as written, so any binder matching by exact name sees these
    /// spellings.
    /// </summary>
    public Guid sessionId { get; set; }
    public string cmd { get; set; }
    public uint companyId { get; set; }
    public uint userId { get; set; }
    public uint customerId { get; set; }
    public uint hdrId { get; set; }
    public uint transId { get; set; }
    public string dsUrl { get; set; }
    public string device { get; set; }
    public int ts { get; set; }
    public string signature { get; set; }
    public string module { get; set; }
    public int checksonly { get; set; }
}
